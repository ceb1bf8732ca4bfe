/*
 * Passes user commands from the UI to the native IBExternalInput object and reads reload and
 * export-batch parameters back from it. A single lazily created instance holds the native object,
 * fetched once in the constructor. Each pull method returns the native result as is, and each push
 * method passes its arguments straight through, with no validation or state of its own. Callers
 * such as ExpositionWrapper get it through GetInstance and call the push methods directly.
 */
using System.Collections.Generic;
using IBRenderLib;

namespace LanteVia.EngineWrapper
{
	public class InputWrapper
	{
		#region SINGLETON

		private static InputWrapper _instance;

		public static InputWrapper GetInstance()
		{
			_instance = _instance == null ? new InputWrapper() : _instance;
			return _instance;
		}

		/// <summary>
		/// The native input object is fetched once here and shared by every forwarding method.
		/// </summary>
		private InputWrapper()
		{
			_engineInput = IBExternalInput.GetInstance();
		}

		#endregion SINGLETON


		//ExternalInputDLL
		private IBExternalInput _engineInput;

		#region PULLING

		#region Restart engine

		/// <summary>
		/// Returns the native reload parameters unchanged.
		/// </summary>
		public IBExternalInputReloadData GetRestartData()
		{
			return _engineInput.GetReloadParameter();
		}

		#endregion

		#region Export Batch

		/// <summary>
		/// Reads through the native GetExportBatcParameter; PushExportBatch sends such data back.
		/// </summary>
		public IBExportBatchData GetExportBatchData()
		{
			return _engineInput.GetExportBatcParameter();
		}

		#endregion Export Batch
		#endregion PULLLING

		#region PUSHING

		public void PushAddProbe(int x, int y)
		{
			_engineInput.PushAddProbe(x, y);
		}

		public void PushExpositionProbe(int x, int y)
		{
			_engineInput.PushExpositionProbe(x, y);
		}

		public void PushSwitchColorMode()
		{
			_engineInput.PushSwitchColorMode();
		}

		public void PushSwitchPauseRendering()
		{
			_engineInput.PushSwitchPauseRendering();
		}

		public void PushSwitchShowProbe()
		{
			_engineInput.PushSwitchShowProbe();
		}

		/// <summary>
		/// Despite the Switch prefix, this forwards the probe id and r, g, b to the native
		/// PushProbeChangeColor.
		/// </summary>
		public void PushSwitchProbeChangeColor( int probeId, float r, float g, float b )
		{
			_engineInput.PushProbeChangeColor( probeId, r, g, b );
		}

		public void PushSwitchProbeBlink(int probeId, bool blink)
		{
			_engineInput.PushProbeBlink(probeId, blink);
		}

		/// <summary>
		/// List overload: the whole list goes to PushProbeListBlink in one native call.
		/// </summary>
		public void PushSwitchProbeBlink(List<int> probeIdList, bool blink)
		{
			_engineInput.PushProbeListBlink(probeIdList, blink);
		}

		/// <summary>
		/// The parameter named blink is forwarded as the visibility value.
		/// </summary>
		public void PushSwitchProbeVisibility(List<int> probeIdList, bool blink)
		{
			_engineInput.PushProbeListVisibility(probeIdList, blink);
		}

		public void PushClearProbe()
		{
			_engineInput.PushClearProbe();
		}

		public void PushStopRendering()
		{
			_engineInput.PushStopRendering();
		}

		public void PushSwitchView(int viewId)
		{
			_engineInput.PushSwitchView(viewId);
		}

		public void PushCopyView()
		{
			_engineInput.PushCopyView();
		}

		public void PushExport()
		{
			_engineInput.PushExport();
		}

		/// <summary>
		/// Forwards to the native PushGlobaleExport.
		/// </summary>
		public void PushGlobalExport()
		{
			_engineInput.PushGlobaleExport();
		}

		public void PushProbeExport()
		{
			_engineInput.PushProbeExport();
		}

		public void PushNewView(IBRenderLib.M_RENDERING_GOAL goal)
		{
			_engineInput.PushNewView(goal);
		}

		public void PushSwitchRenderingGoal(IBRenderLib.M_RENDERING_GOAL goal)
		{
			_engineInput.PushSwitchRenderingGoal(goal);
		}

		/// <summary>
		/// ExpositionWrapper.ChangeExposition calls this with a factor mapped from the exposition
		/// trackbar as expositionEnergy.
		/// </summary>
		public void PushSwitchExpositionStatus(IBRenderLib.M_EXPOSITION_STATUS expositionStatus, float expositionEnergy)
		{
			_engineInput.PushSwitchExpositionStatus(expositionStatus, expositionEnergy);
		}

		public void PushChangeExpositionReinhartFactor(float factor)
		{
			_engineInput.PushChangeExpositionReinhartFactor(factor);
		}

		/// <summary>
		/// Called by ExpositionWrapper.ChangeToneMapping with the selected combo value cast to this
		/// enum.
		/// </summary>
		public void PushSwitchToneMappingTechnic(IBRenderLib.M_RENDERING_TONEMAPPING toneMappingTechnic)
		{
			_engineInput.PushSwitchToneMappingTechnic(toneMappingTechnic);
		}

		public void PushKillView(int viewId)
		{
			_engineInput.PushKillView(viewId);
		}

		public void PushLightPathLen(int lightPathLen)
		{
			_engineInput.PushLightPathLen(lightPathLen);
		}

		/// <summary>
		/// The position, up and target vectors, then field of view, clip planes and movement step
		/// are forwarded in this order.
		/// </summary>
		public void PushUpdateCamera(IBVec3 position, IBVec3 up, IBVec3 target, float fovX, float fovY, float znear, float zfar, float movementStep)
		{
			_engineInput.PushUpdateCamera(position, up, target, fovX, fovY, znear, zfar, movementStep);
		}

		public void PushWindowsModification(int width, int height, int colorResolution)
		{
			_engineInput.PushWindowsModification(width, height, colorResolution);
		}

		public void PushEngineRestart()
		{
			_engineInput.PushEngineRestart();
		}

		public void PushEngineRestartFromParameter()
		{
			_engineInput.PushEngineRestartFromParameter();
		}

		public void PushSave()
		{
			_engineInput.PushSave();
		}

		public void PushSaveAs(string filePath)
		{
			_engineInput.PushSaveAs(filePath);
		}

		/// <summary>
		/// Unlike the parameterless Switch methods, this passes an explicit bool.
		/// </summary>
		public void PushSwitchForceRendering(bool value)
		{
			_engineInput.PushSwitchForceRendering(value);
		}

		public void PushRecomputeProbeSize(float value)
		{
			_engineInput.PushRecomputeProbeSize(value);
		}

		public void PushSwitchProbeColorMode(M_PROBE_COLOR_SOURCE colorMode)
		{
			_engineInput.PushSwitchProbeColorMode(colorMode);
		}

		public void PushGrowProbe()
		{
			_engineInput.PushGrowProbe();
		}

		public void PushShrinkProbe()
		{
			_engineInput.PushShrinkProbe();
		}

		/// <summary>
		/// Takes probe indexes, where the blink and visibility methods take probe ids.
		/// </summary>
		public void PushDeleteProbes(List<int> probeIndexList)
		{
			_engineInput.PushDeleteProbes(probeIndexList);
		}

		public void PushSwitchProbeAssignTech(M_PROBE_GENERATION_TECH tech, M_PROBE_GENERATION_GRID grid, M_PROBE_DIR probeGridDir, float offset)
		{
			_engineInput.PushSwitchProbeAssignTech(tech, grid, probeGridDir, offset);
		}

		/// <summary>
		/// Passes the id and position to the native PushSetRenderingViewPosition.
		/// </summary>
		public void PushSetWindowsPosition(int id, int posX, int posY)
		{
			_engineInput.PushSetRenderingViewPosition(id, posX, posY);
		}

		public void PushReplaceRenderingViews()
		{
			_engineInput.PushReplaceRenderingViews();
		}

		public void PushAutoComputeEnergyPalette()
		{
			_engineInput.PushAutoComputeEnergyPalette();
		}

		public void PushTargetCenterScene()
		{
			_engineInput.PushTargetCenterScene();
		}

		public void PushBackupView(string viewName)
		{
			_engineInput.PushBackupView(viewName);
		}

		public void PushResetToBackupedView(string viewName)
		{
			_engineInput.PushResetToBackupedView(viewName);
		}

		public void PushRedoView()
		{
			_engineInput.PushRedoView();
		}

		public void PushUndoView()
		{
			_engineInput.PushUndoView();
		}

		public void PushSwitchDenoizerComputing()
		{
			_engineInput.PushSwitchDenoizerComputing();
		}

		public void PushChangeCameraType(M_CAMERA_TYPE type)
		{
			_engineInput.PushChangeCameraType(type);
		}

		public void PushMouseMove(int x, int y)
		{
			_engineInput.PushMouseMove(x, y);
		}

		/// <summary>
		/// The skybox file path is followed by six face pictures, in front, back, left, right, top,
		/// down order.
		/// </summary>
		public void PushCreateSkybox(string skyboxFilePath, string skyboxFrontPicture, string skyboxBackPicture, string skyboxLeftPicture, string skyboxRightPicture, string skyboxTopPicture, string skyboxDownPicture)
		{
			_engineInput.PushCreateSkybox(skyboxFilePath, skyboxFrontPicture, skyboxBackPicture, skyboxLeftPicture, skyboxRightPicture, skyboxTopPicture, skyboxDownPicture);
		}

		public void PushSwitchMoveTech()
		{
			_engineInput.PushSwitchMoveTech();
		}

		public void PushSwitchDenoizeTech()
		{
			_engineInput.PushSwitchDenoizeTech();
		}

		public void PushAskIndicatorComputation()
		{
			_engineInput.PushAskIndicatorComputation();
		}

		/// <summary>
		/// Accepts data such as the object returned by GetExportBatchData.
		/// </summary>
		public void PushExportBatch(IBExportBatchData data)
		{
			_engineInput.PushExportBatch(data);
		}

		public void PushLockCamera(bool value)
		{
			_engineInput.PushLockCamera(value);
		}
		#endregion PUSHING
	}
}
