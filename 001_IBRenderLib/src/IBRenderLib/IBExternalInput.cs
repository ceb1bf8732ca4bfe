/*
 * Singleton command sender for the engine. Each Push method forwards its arguments to a Module1
 * call on the shared native ExternalInput instance, casting managed M_ enums to their native
 * counterparts, and then keeps this object alive until that call returns. The instance also holds
 * the reload parameters and the export batch data that callers fill before sending.
 * PushEngineRestartFromParameter sends the reload data and then resets it. None of the Push
 * methods returns a result to the caller.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace IBRenderLib
{
    public unsafe partial class IBExternalInput
    {
        /// <summary>
        /// Null until the first GetInstance call.
        /// </summary>
        private static IBExternalInput _instance = null;

        //Holds all datastructures read from external inputs
        //Since Public singleton, reload data are publicly exposed, please BE CAREFUL
        //each time you want to fill them but there is no existing YOU MUST reset them BEFORE!
        private IBExternalInputReloadData _reloadParameter;

        //Holds all datastructures read from external inputs
        //Since Public singleton, reload data are publicly exposed, please BE CAREFUL
        //each time you want to fill them but there is no existing YOU MUST reset them BEFORE!
        private IBExportBatchData _exportBatchData;

        /// <summary>
        /// Taken from Module1.ExternalInputInstance at construction and never reassigned; this
        /// class does not free it.
        /// </summary>
        private unsafe ExternalInput* _externalInput;

        /// <summary>
        /// Builds the instance on the first call and returns the cached one afterwards. When an
        /// instance already exists, the assignment stores the same reference again.
        /// </summary>
        public static IBExternalInput GetInstance()
        {
            IBExternalInput instance;
            if (_instance == null)
            {
                instance = new IBExternalInput();
            }
            else
            {
                instance = _instance;
            }

            _instance = instance;

            return _instance;
        }

        /// <summary>
        /// Both the reload data and the export batch data are created here, once, each with its own
        /// native block, and are kept for the object's lifetime.
        /// </summary>
        private IBExternalInput()
        {
            _externalInput = Module1.ExternalInputInstance;
            _reloadParameter = new IBExternalInputReloadData();
            _exportBatchData = new IBExportBatchData();
        }

        // Copy constructor
        public IBExternalInput(IBExternalInput a)
        {
        }


        //Get/Set for the paramter to init the engine
        //If none existing, it will return an empty new one
        public IBExternalInputReloadData GetReloadParameter()
        {
            // Returns the single object created in the constructor, never a new one. What callers
            // set on it is what PushEngineRestartFromParameter later sends.
            return _reloadParameter;
        }

        public IBExportBatchData GetExportBatcParameter()
        {
            // Also the single object made at construction. PushExportBatch sends whichever
            // IBExportBatchData it is given, so this one is sent only when passed in.
            return _exportBatchData;
        }

        public void PushAddProbe(int x, int y)
        {
            // x and y are passed unchanged; this wrapper assigns them no unit.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushAddProbe(_externalInput, x, y);
            GC.KeepAlive(this);
        }

        // Allows you to select a probe
        public void PushExpositionProbe(int x, int y) // Measure luminance of object hided by cursor coordinates (x,y)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushExpositionProbe(_externalInput, x, y);
            GC.KeepAlive(this);
        }

        public void PushSwitchColorMode()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchColorMode(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushSwitchPauseRendering()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchPauseRendering(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushSwitchShowProbe()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchShowProbe(_externalInput);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each enum is cast numerically to its native type, and offset is passed unchanged.
        /// </summary>
        public void PushSwitchProbeAssignTech(M_PROBE_GENERATION_TECH tech, M_PROBE_GENERATION_GRID grid, M_PROBE_DIR dir, float offset)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchProbeAssignTech(_externalInput, (PROBE_GENERATION_TECH)tech, (PROBE_GENERATION_GRID)grid, (PROBE_DIR)dir, offset);
            GC.KeepAlive(this);
        }

        public void PushProbeChangeColor(int probeId, float r, float g, float b)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushProbeChangeColor(_externalInput, probeId, r, g, b);
            GC.KeepAlive(this);
        }

        public void PushProbeBlink(int probeId, bool blink)
        {
            // One flag chooses between two native commands for the same probe: true pushes a blink
            // and false pushes a blink-off.
            if (blink)
            {
                Module1.IBNATIVE_THREAD_ExternalInput_BG_PushProbeBlink(_externalInput, probeId);
            }
            else
            {
                Module1.IBNATIVE_THREAD_ExternalInput_BG_PushProbeBlinkOff(_externalInput, probeId);
            }

            GC.KeepAlive(this);
        }

        public void PushClearProbe()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushClearProbe(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushStopRendering()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushStopRendering(_externalInput);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The view id is passed unchanged, with no range check here.
        /// </summary>
        public void PushSwitchView(int viewId)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchView(_externalInput, viewId);
            GC.KeepAlive(this);
        }

        public void PushCopyView()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushCopyView(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushNewView(M_RENDERING_GOAL renderingGoal)
        {
            // Numeric cast from M_RENDERING_GOAL to RENDERING_GOAL; PushSwitchRenderingGoal below
            // relies on the same mapping.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushNewView(_externalInput, (RENDERING_GOAL)renderingGoal);
            GC.KeepAlive(this);
        }

        public void PushSwitchRenderingGoal(M_RENDERING_GOAL renderingGoal)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchRenderingGoal(_externalInput, (RENDERING_GOAL)renderingGoal);
            GC.KeepAlive(this);
        }

        public void PushSwitchExpositionStatus(M_EXPOSITION_STATUS expositionStatus, float expositionEnergy)
        {
            // The status is cast numerically, and the energy value is passed unchanged.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchExpositionStatus(_externalInput, (EXPOSITION_STATUS)expositionStatus, expositionEnergy);
            GC.KeepAlive(this);
        }

        public void PushChangeExpositionReinhartFactor(float factor)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushChangeExpositionReinhartFactor(_externalInput, factor);
            GC.KeepAlive(this);
        }

        public void PushSwitchToneMappingTechnic(M_RENDERING_TONEMAPPING toneMappingTechnic)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchToneMappingTechnic(_externalInput, (RENDERING_TONEMAPPING)toneMappingTechnic);
            GC.KeepAlive(this);
        }

        // Take a screenshot
        public void PushExport()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushExport(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushGlobaleExport()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushGlobaleExport(_externalInput);
            GC.KeepAlive(this);
        }

        // Take a not color screenshot to help user to add a probe
        public void PushProbeExport()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushProbeExport(_externalInput);
            GC.KeepAlive(this);
        }

        /// NOT USED, but present for test purpose nothing else
        public void PushKillView(int viewId)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushKillView(_externalInput, viewId);
            GC.KeepAlive(this);
        }


        public void PushLightPathLen(int lightPathLen)
        {
            // Passed unchanged; no bounds are enforced on the managed side.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushLightPathLen(_externalInput, lightPathLen);
            GC.KeepAlive(this);
        }

        public void PushWindowsModification(int width, int height, int colorResolution)
        {
            // All three ints go to the native call as given.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushWindowsModification(_externalInput, width, height, colorResolution);
            GC.KeepAlive(this);
        }

        public void PushEngineRestart()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushEngineRestart(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushEngineRestartFromParameter()
        {
            // Sends the struct that the reload data's native pointer points to, then calls Reset.
            // The order matters: resetting first would send the emptied parameters. The reset also
            // leaves the object empty for the next fill, as the field comment requires.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushEngineRestart(_externalInput, *(_reloadParameter.GetNativeData()));
            _reloadParameter.Reset();

            GC.KeepAlive(this);
        }

        public void PushSave()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSave(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushSwitchForceRendering(bool value)
        {
            // The bool goes straight to the native call.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchForceRendering(_externalInput, value);
            GC.KeepAlive(this);
        }

        public void PushRecomputeProbeSize(float value)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushRecomputeProbeSize(_externalInput, value);
            GC.KeepAlive(this);
        }

        public void PushGrowProbe()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushGrowProbe(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushSwitchProbeColorMode(M_PROBE_COLOR_SOURCE colorMode)
        {
            // Numeric cast to PROBE_COLOR_SOURCE.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchProbeColorMode(_externalInput, (PROBE_COLOR_SOURCE)colorMode);
            GC.KeepAlive(this);
        }

        public void PushShrinkProbe()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushShrinkProbe(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushSetRenderingViewPosition(int viewId, int posX, int posY)
        {
            // Sends the view id and position to the native set-rendering-view command.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSetRenderingView(_externalInput, viewId, posX, posY);
            GC.KeepAlive(this);
        }

        public void PushReplaceRenderingViews()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushReplaceRenderingViews(_externalInput);
            GC.KeepAlive(this);
        }


        public void PushAutoComputeEnergyPalette()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushAutoComputeEnergyPalette(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushTargetCenterScene()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushTargetCenterScene(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushRedoView()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushRedoView(_externalInput);
            GC.KeepAlive(this);
        }
        public void PushUndoView()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushUndoView(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushSwitchDenoizerComputing()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchDenoizerComputing(_externalInput);
            GC.KeepAlive(this);
        }


        public void PushChangeCameraType(M_CAMERA_TYPE type)
        {
            // Numeric cast to CAMERA_TYPE.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushChangeCameraType(_externalInput, (CAMERA_TYPE)type);
            GC.KeepAlive(this);
        }

        public void PushMouseMove(int x, int y)
        {
            // Coordinates are passed unchanged.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushMouseMove(_externalInput, x, y);
            GC.KeepAlive(this);
        }

        public void PushSwitchMoveTech()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchMoveTech(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushSwitchDenoizeTech()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSwitchDenoizeTech(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushAskIndicatorComputation()
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushAskIndicatorComputation(_externalInput);
            GC.KeepAlive(this);
        }

        public void PushLockCamera(bool value)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushLockCamera(_externalInput, value);
            GC.KeepAlive(this);
        }

        public void PushSaveAs(string filePath)
        {
            // The path string goes to the native call as is; any conversion happens there.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushSaveAs(_externalInput, filePath);
            GC.KeepAlive(this);
        }

        // Probes are named by their index in the probe list
        public void PushDeleteProbes(List<int> probeIndexList)
        {
            // The list itself is passed; each entry is a probe index.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushDeleteProbes(_externalInput, probeIndexList);
            GC.KeepAlive(this);
        }

        public void PushProbeListBlink(List<int> probeIndexList, bool blink)
        {
            // Same list form as PushDeleteProbes, with one blink flag applied to every listed
            // probe.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushProbeListBlink(_externalInput, probeIndexList, blink);
            GC.KeepAlive(this);
        }

        public void PushProbeListVisibility(List<int> probeIndexList, bool visible)
        {
            // One visibility flag for every listed probe.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushProbeListVisibility(_externalInput, probeIndexList, visible);
            GC.KeepAlive(this);
        }

        // Saves the current view's camera under a name
        public void PushBackupView(string viewName)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushBackupView(_externalInput, viewName);
            GC.KeepAlive(this);
        }

        public void PushResetToBackupedView(string viewName)
        {
            // The name is passed unchanged; GetBackupedViewData on IBRepresentedData lists the
            // names of saved views.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushResetToBackupedView(_externalInput, viewName);
            GC.KeepAlive(this);
        }

        public void PushUpdateCamera(IBVec3 position, IBVec3 up, IBVec3 target, float fovX, float fovY, float zNear, float zFar, float movementStep)
        {
            // Each vector is passed as the native pointer from its GetPtr; the six floats are
            // passed unchanged.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushUpdateCamera(_externalInput, position.GetPtr(), up.GetPtr(), target.GetPtr(), fovX, fovY, zNear, zFar, movementStep);
            GC.KeepAlive(this);
        }

        // Writes the sky box file from its six pictures (north, south, east, west, top, down)
        public void PushCreateSkybox(string skyboxFilePath, string north, string south, string east, string west, string top, string down)
        {
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushCreateSkybox(_externalInput, skyboxFilePath, new[] { north, south, east, west, top, down });
            GC.KeepAlive(this);
        }

        // Writes the batch file described by data (its Path)
        public void PushExportBatch(IBExportBatchData data)
        {
            // Starts null because GetForcedFishEyeCameraResolution replaces the reference with a
            // fresh copy.
            IBIVec2 fishEyeResolution = null;
            data.GetForcedFishEyeCameraResolution(ref fishEyeResolution);
            // Copies the managed fisheye resolution into the native state right before sending,
            // because until then it exists only in the managed vector; for example (1024, 768)
            // gives FishEyeX 1024 and FishEyeY 768.
            ExportBatchDataState state = Module1.ExportBatchData_Data(data.GetNativeData());
            state.FishEyeX = fishEyeResolution.x;
            state.FishEyeY = fishEyeResolution.y;
            // The copy belongs to this method and is disposed once its two values are read.
            fishEyeResolution.Dispose();
            // data must not be disposed before this call, because its GetNativeData returns null
            // after release.
            Module1.IBNATIVE_THREAD_ExternalInput_BG_PushExportBatch(_externalInput, data.GetNativeData());
            GC.KeepAlive(this);
        }
    }
}
