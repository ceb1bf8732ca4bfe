/*
 * Singleton view over the engine's native base data, with a batch worker created on first use. The
 * constructor runs Engine.INIT_BASICS so the base data exists, then caches pointers to it, the DAO
 * serializer and the view manager, and creates one owned IBSkyLightParameter. Every property and
 * getter forwards to a Module1 call with the cached base-data pointer, casting native enums to
 * their M_ types, and keeps this object alive until the call returns. Each batch getter first
 * makes sure the batch worker singleton exists and increments its count, then reads from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;


namespace IBRenderLib
{
    public unsafe partial class IBRepresentedData
    {
        static IBRepresentedData()
        {
        }
        /// <summary>
        /// Builds on the first call and returns the cached instance afterwards.
        /// </summary>
        public static IBRepresentedData GetInstance()
        {
            IBRepresentedData instance;
            if (_instance == null)
            {
                instance = new IBRepresentedData();
            }
            else
            {
                instance = _instance;
            }

            _instance = instance;

            return _instance;
        }

        private IBRepresentedData()
        {
            // Must come before reading the registration field. Otherwise _baseDataToRepresent
            // could capture a null pointer. Each construction also raises the BaseData count by
            // one.
            Engine.INIT_BASICS();
            _baseDataToRepresent = Module1.IBNATIVE_THREAD_BaseData_NativeAndSingletonRegistration;
            _daoSerializer = Module1.DAOSerializer_GetInstance();
            _viewManager = Module1.VIEW_MANAGER;
            // Owns a fresh 192-byte native sky block that GetSkyLightParameter refills and returns
            // on each call.
            _skyLightParameter = new IBSkyLightParameter();
        }

        //Copy constructor
        private IBRepresentedData(IBRepresentedData a)
        {
        }

        private static IBRepresentedData _instance;
        /// <summary>
        /// Cached once in the constructor, never reassigned and not freed here.
        /// </summary>
        private unsafe BaseData* _baseDataToRepresent;
        private unsafe DAOSerializer* _daoSerializer;
        private unsafe ViewManager* _viewManager;

        /// <summary>
        /// One shared object. Each GetSkyLightParameter call overwrites it, so values a caller read
        /// earlier change under them.
        /// </summary>
        private IBSkyLightParameter _skyLightParameter;

        /// <summary>
        /// Set only by KillAllThread and never cleared.
        /// </summary>
        private bool _userAskedForKillingSoftware;

        /// <summary>
        /// Same allocate, construct and free-on-throw pattern as the engine, with a 3288-byte
        /// block; a null allocation returns null.
        /// </summary>
        private static BatchWorker* CreateBatchWorker()
        {
            BatchWorker* memory = (BatchWorker*)Module1.AllocateRaw(3288ul);
            bool constructed = false;
            BatchWorker* worker = null;
            try
            {
                if (memory != null)
                    worker = Module1.BatchWorker_Construct(memory);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete((void*)memory, 3288ul);
            }
            return worker;
        }

        public bool IsUserAskedForKillingSoftware()
        {
            return (_userAskedForKillingSoftware);
        }

        public void KillAllThread()
        {
            // The flag is set before terminate, so anything checking IsUserAskedForKillingSoftware
            // during or after that call sees true.
            _userAskedForKillingSoftware = true;
            Module1.terminate();
        }

        public void PrepareOpenglData()
        {
            Module1.IBNATIVE_BG_THREAD_IBRepresentedData_PrepareOpenglData();
            GC.KeepAlive(this);
        }

        public void UnloadOpenglAndSDLData()
        {
            Module1.IBNATIVE_BG_THREAD_IBRepresentedData_UnloadOpenglAndSDLData();
            GC.KeepAlive(this);
        }


        public void GenerateCameraParameter()
        {
            Module1.IBNATIVE_BG_THREAD_IBRepresentedData_GenerateCameraParameter(_baseDataToRepresent);
            GC.KeepAlive(this);
        }

        public IBSkyLightParameter GetSkyLightParameter()
        {
            // The native call writes into the shared block, and the same object is returned.
            // Disposing it would free that block, and later calls would then pass null.
            SkyLightParameter* natif = _skyLightParameter.GetBase();
            Module1.IBNATIVE_THREAD_BaseData_GetSkyLightParameter(_baseDataToRepresent, natif);
            GC.KeepAlive(this);
            return _skyLightParameter;
        }

        public void ResetSkyLightParameter(IBSkyLightParameter value)
        {
            // The engine reads value's native block; value stays owned by the caller.
            Module1.IBNATIVE_THREAD_BaseData_ResetSkyLightParameter(_baseDataToRepresent, value.GetBase());
            GC.KeepAlive(this);
        }

        public void GenerateTemporaryExportDirectory()
        {
            Module1.IBNATIVE_THREAD_IBRepresentedData_GenerateTemporaryExportDirectory();
            GC.KeepAlive(this);
        }
        public M_RENDERING_GOAL GetBatchActualRenderGoal()
        {
            // Every batch getter repeats this step: create the worker only if none is registered,
            // then add one to its count on each call. Polling GetBatchNbSample and then
            // GetBatchStep raises the count by 2.
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            RENDERING_GOAL result = Module1.IBNATIVE_THREAD_BatchWorker_GetRenderGoal(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            // Numeric cast, so the M_RENDERING_GOAL numbers must match RENDERING_GOAL.
            return (M_RENDERING_GOAL)result;
        }
        public int GetBatchNbSample()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            int result = Module1.IBNATIVE_THREAD_BatchWorker_GetNbSample(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        public float GetBatchActualRenderingStability()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            float result = Module1.IBNATIVE_THREAD_BatchWorker_GetActualRenderingStability(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        public M_INDICATOR_TYPE GetBatchIndicatorStabilityType()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            INDICATOR_TYPE result = Module1.IBNATIVE_THREAD_BatchWorker_GetIndicatorStabilityType(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return (M_INDICATOR_TYPE)result;
        }

        public float GetBatchActualIndicatorStability()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            float result = Module1.IBNATIVE_THREAD_BatchWorker_GetActualIndicatorStability(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        //Get the total duration of the rendering process
        public int GetBatchRenderingDuration()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            // Rounds half away from zero before the int cast: 2.5 becomes 3, -2.5 becomes -3 and
            // 2.4 becomes 2.
            int result = (int)System.Math.Round(Module1.IBNATIVE_THREAD_BatchWorker_GetRenderingDuration(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration), MidpointRounding.AwayFromZero);
            GC.KeepAlive(this);
            return result;
        }

        public int GetBatchActualTotalDuration()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            // Returned as the native int, without rounding.
            int result = Module1.IBNATIVE_THREAD_BatchWorker_GetActualTotalDuration(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        //Give an estimation in seconds of the duration left for the rendering to be achieved
        public int GetBatchDurationLeftEstimation()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            int result = Module1.IBNATIVE_THREAD_BatchWorker_GetDurationLeftEstimation(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        public M_BATCHSTEP GetBatchStep()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            BATCHSTEP result = Module1.IBNATIVE_THREAD_BatchWorker_GetStep(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            // Numeric cast; GetBatchInitStep and GetBatchRenderStep use the same rule for their
            // enums.
            return (M_BATCHSTEP)result;
        }

        public M_BATCHINIT GetBatchInitStep()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            BATCHINIT result = Module1.IBNATIVE_THREAD_BatchWorker_GetInitStep(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return (M_BATCHINIT)result;
        }
        public M_BATCHRENDER GetBatchRenderStep()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            BATCHRENDER result = Module1.IBNATIVE_THREAD_BatchWorker_GetRenderStep(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return (M_BATCHRENDER)result;
        }

        // Get a percent of the current step
        public float GetBatchStepPercent()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            float result = Module1.IBNATIVE_THREAD_BatchWorker_GetStepPercent(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        // Get a percent of the whole process
        public float GetBatchOverallPercent()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            float result = Module1.IBNATIVE_THREAD_BatchWorker_GetOverallPercent(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        public IBSkyLightParameter GetBatchSkyLight()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            SkyLightParameter* result = Module1.IBNATIVE_THREAD_BatchWorker_GetSkyLight(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            // The wrapper never owns the native block (its _requiredDelete is false), so disposing
            // it frees nothing.
            if (result != null)
            {
                IBSkyLightParameter param = new IBSkyLightParameter(result);
                GC.KeepAlive(this);
                return (param);
            }
            else
            {
                // A null result is wrapped as well, which gives an object whose GetBase is null;
                // callers should check GetBase before reading properties.
                IBSkyLightParameter param = new IBSkyLightParameter((SkyLightParameter*)null);
                GC.KeepAlive(this);
                return (param);
            }
        }

        public string GetBatchViewName()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            string result = Module1.IBNATIVE_THREAD_BatchWorker_GetViewName(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
            return result;
        }

        //Reads the project (and batch) files given and prepares the engine to load them
        public bool PrepareDataFromLoadedJSONInTheEngine(string projectFile)
        {
            // A null batch file means only the project is prepared;
            // PrepareBatchDataFromLoadedJSONInTheEngine is the same call with a batch file.
            bool result = Module1.IBNATIVE_THREAD_BaseData_PrepareData(_baseDataToRepresent, projectFile, null);
            GC.KeepAlive(this);
            return result;
        }

        public bool PrepareBatchDataFromLoadedJSONInTheEngine(string projectFile, string batchFile)
        {
            bool result = Module1.IBNATIVE_THREAD_BaseData_PrepareData(_baseDataToRepresent, projectFile, batchFile);
            GC.KeepAlive(this);
            return result;
        }

        public void AskPauseEngine()
        {
            // Pausing and unpausing are the same native call, with true here and false in
            // AskUnpaused.
            Module1.IBNATIVE_THREAD_BaseData_AskPause(_baseDataToRepresent, true);
            GC.KeepAlive(this);
        }

        public void AskUnpaused()
        {
            Module1.IBNATIVE_THREAD_BaseData_AskPause(_baseDataToRepresent, false);
            GC.KeepAlive(this);
        }

        public void SetLicense(bool value)
        {
            Module1.IBNATIVE_THREAD_BaseData_SetLicense(_baseDataToRepresent, value);
            GC.KeepAlive(this);
        }

        //Names of the saved views
        public List<string> GetBackupedViewData()
        {
            List<string> result = Module1.IBNATIVE_THREAD_BaseData_GetBackupedViewData(_baseDataToRepresent);
            GC.KeepAlive(this);
            return result;
        }

        public IBCameraDataBackupDAO GetNamedBackedView(string viewName)
        {
            // The returned pointer is wrapped without a check, and the wrapper does not own it.
            IBCameraDataBackupDAO result = new IBCameraDataBackupDAO(Module1.IBNATIVE_THREAD_BaseData_GetNamedBackedView(_baseDataToRepresent, viewName));
            GC.KeepAlive(this);
            return result;
        }

        //Goals whose palette holds at least one colour
        public List<M_RENDERING_GOAL> GetAvailablePalette()
        {
            // Each native goal is cast to M_RENDERING_GOAL, and the results go into a new list.
            List<M_RENDERING_GOAL> result = Module1.IBNATIVE_THREAD_BaseData_GetAvailablePalette(_baseDataToRepresent).Select(goal => (M_RENDERING_GOAL)goal).ToList();
            GC.KeepAlive(this);
            return result;
        }

        //The probes added as views of the next exported batch
        public void ResetViewToExport()
        {
            Module1.IBNATIVE_THREAD_BaseData_ResetViewToExport(_baseDataToRepresent);
            GC.KeepAlive(this);
        }

        public void AddProbeViewDataToExport(IBBatchProbeDAO probe)
        {
            // Appends the probe's native data, taken from probe.GetNative, to the set that
            // ResetViewToExport empties.
            Module1.IBNATIVE_THREAD_BaseData_AddProbeViewDataToExport(_baseDataToRepresent, probe.GetNative());
            GC.KeepAlive(this);
        }

        public string GetLastRenderPath()
        {
            string result = Module1.IBNATIVE_THREAD_BaseData_GetLastRenderPath(_baseDataToRepresent);
            GC.KeepAlive(this);
            return result;
        }

        public string GetTemporaryComputeDirectory()
        {
            string result = Module1.IBNATIVE_THREAD_BaseData_GetTemporaryComputeDirectory(_baseDataToRepresent);
            GC.KeepAlive(this);
            return result;
        }

        //Loading progress: translation key of the current step, file being read and fractions from 0 to 1
        public string GetLoadingMsgTranslationKey()
        {
            string result = Module1.IBNATIVE_THREAD_BaseData_GetLoadingMsgKey(_baseDataToRepresent);
            GC.KeepAlive(this);
            return result;
        }

        public string GetLoadingTmpFileName()
        {
            string result = Module1.IBNATIVE_THREAD_BaseData_GetLoadingFileName(_baseDataToRepresent);
            GC.KeepAlive(this);
            return result;
        }

        public float GetLoadingTmpFilePercent()
        {
            float result = Module1.IBNATIVE_THREAD_BaseData_GetLoadingPercent(_baseDataToRepresent);
            GC.KeepAlive(this);
            return result;
        }

        public float GetOverallPercent()
        {
            // Reads the same native loading percent as GetLoadingTmpFilePercent.
            float result = Module1.IBNATIVE_THREAD_BaseData_GetLoadingPercent(_baseDataToRepresent);
            GC.KeepAlive(this);
            return result;
        }

        public M_LOADING_STATE LoadingState
        {
            // Numeric enum cast; the other enum properties below follow the same rule in both
            // directions.
            get { LOADING_STATE result = Module1.IBNATIVE_THREAD_BaseData_GetLoadingState(_baseDataToRepresent); GC.KeepAlive(this); return (M_LOADING_STATE)result; }
        }

        public M_PROGRAM_STATE RealEngineState
        {
            get { PROGRAM_STATE result = Module1.IBNATIVE_THREAD_BaseData_GetState(_baseDataToRepresent); GC.KeepAlive(this); return (M_PROGRAM_STATE)result; }
        }

        public M_PROGRAM_BEHAVIOR EngineBehavior
        {
            get { PROGRAM_BEHAVIOR result = Module1.IBNATIVE_THREAD_BaseData_GetBehavior(_baseDataToRepresent); GC.KeepAlive(this); return (M_PROGRAM_BEHAVIOR)result; }
            // The setter casts back to PROGRAM_BEHAVIOR before writing.
            set { Module1.IBNATIVE_THREAD_BaseData_SetBehavior(_baseDataToRepresent, (PROGRAM_BEHAVIOR)value); GC.KeepAlive(this); }
        }

        public M_FREE_CITY_AVAILABLE DefaultCityForUnlicensedVersion
        {
            get { FREE_CITY_AVAILABLE result = Module1.IBNATIVE_THREAD_BaseData_GetDefaultCity(_baseDataToRepresent); GC.KeepAlive(this); return (M_FREE_CITY_AVAILABLE)result; }
        }

        public M_PROJECTFILETYPE ProjectFileType
        {
            get { PROJECTFILETYPE result = Module1.IBNATIVE_THREAD_BaseData_GetProjectFileType(_baseDataToRepresent); GC.KeepAlive(this); return (M_PROJECTFILETYPE)result; }
        }

        public M_RENDERING_GOAL RequirePaletteComputing
        {
            get { RENDERING_GOAL result = Module1.IBNATIVE_THREAD_BaseData_GetRequirePaletteComputing(_baseDataToRepresent); GC.KeepAlive(this); return (M_RENDERING_GOAL)result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetRequirePaletteComputing(_baseDataToRepresent, (RENDERING_GOAL)value); GC.KeepAlive(this); }
        }

        //Folder of the loaded project file, ending with '/'
        public string DAOPath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetDAOPath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
        }

        //Name of the loaded project file, without extension
        public string DAOName
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetDAOName(_baseDataToRepresent); GC.KeepAlive(this); return result; }
        }

        public string ExecutablePath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetExecutablePath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
        }

        public string TemporaryExportFilePath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetTemporaryExportFilePath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
        }

        public string PaletteDirectory
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetPaletteDirectory(_baseDataToRepresent); GC.KeepAlive(this); return result; }
        }

        public string DataFilePath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetDataFilePath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            // Both the getter and the setter go straight to native base data; nothing is cached
            // here.
            set { Module1.IBNATIVE_THREAD_BaseData_SetDataFilePath(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        public string ExportFilePath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetExportFilePath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetExportFilePath(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        public string ModelPath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetModelPath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetModelPath(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        public string SkyboxPath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetSkyboxPath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetSkyboxPath(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        public string PaletteName
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetPaletteName(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetPaletteName(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        public string PalettePath
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetPalettePath(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetPalettePath(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        public string Version
        {
            get { string result = Module1.IBNATIVE_THREAD_BaseData_GetVersion(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetVersion(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        public bool SafeMode
        {
            get { bool result = Module1.IBNATIVE_THREAD_BaseData_GetSafeMode(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            // The bool is stored natively; this class adds no check.
            set { Module1.IBNATIVE_THREAD_BaseData_SetSafeMode(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }

        //Resume a batch from its ".save" file
        public bool UseSaveFileForBatch
        {
            get { bool result = Module1.IBNATIVE_THREAD_BaseData_GetUseSaveFileForBatch(_baseDataToRepresent); GC.KeepAlive(this); return result; }
            set { Module1.IBNATIVE_THREAD_BaseData_SetUseSaveFileForBatch(_baseDataToRepresent, value); GC.KeepAlive(this); }
        }
    }
}
