using System;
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
        /// Lazily creates the shared instance without a lock.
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

        //Copy constructor
        private IBRepresentedData(IBRepresentedData a)
        {
        }

        private static IBRepresentedData _instance;
        private unsafe BaseData* _baseDataToRepresent;
        private unsafe DAOSerializer* _daoSerializer;
        private unsafe ViewManager* _viewManager;

        private IBSkyLightParameter _skyLightParameter;

        /// <summary>
        /// Set by KillAllThread before the process is terminated, so other code can check it first.
        /// </summary>
        private bool _userAskedForKillingSoftware;

        /// <summary>
        /// Allocates 3288 raw bytes and constructs the BatchWorker in place. The raw block is freed
        /// only if construction throws.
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

        /// <summary>
        /// The flag is set before terminate, which ends the process and does not return normally.
        /// </summary>
        public void KillAllThread()
        {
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

        /// <summary>
        /// Refills the cached wrapper's native struct from BaseData and returns that same wrapper
        /// every time, so callers share and overwrite one object.
        /// </summary>
        public IBSkyLightParameter GetSkyLightParameter()
        {
            SkyLightParameter* natif = _skyLightParameter.GetBase();
            Module1.IBNATIVE_THREAD_BaseData_GetSkyLightParameter(_baseDataToRepresent, natif);
            GC.KeepAlive(this);
            return _skyLightParameter;
        }

        /// <summary>
        /// The wrapped native struct is passed to the engine as the new sky light. value must not
        /// be null.
        /// </summary>
        public void ResetSkyLightParameter(IBSkyLightParameter value)
        {
            Module1.IBNATIVE_THREAD_BaseData_ResetSkyLightParameter(_baseDataToRepresent, value.GetBase());
            GC.KeepAlive(this);
        }

        public void GenerateTemporaryExportDirectory()
        {
            Module1.IBNATIVE_THREAD_IBRepresentedData_GenerateTemporaryExportDirectory();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Every batch getter creates the BatchWorker singleton if it is missing and increments its
        /// counter on each call, so polling makes the counter grow without limit.
        /// </summary>
        public M_RENDERING_GOAL GetBatchActualRenderGoal()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            RENDERING_GOAL result = Module1.IBNATIVE_THREAD_BatchWorker_GetRenderGoal(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            GC.KeepAlive(this);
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
            // The native duration is rounded half away from zero before truncation. For example,
            // 2.5 becomes 3 and -2.5 becomes -3.
            int result = (int)System.Math.Round(Module1.IBNATIVE_THREAD_BatchWorker_GetRenderingDuration(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration), MidpointRounding.AwayFromZero);
            GC.KeepAlive(this);
            return result;
        }

        public int GetBatchActualTotalDuration()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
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

        /// <summary>
        /// Always returns a new non-owning wrapper, even when the native result is null. Callers
        /// must check GetBase() for null before use.
        /// </summary>
        public IBSkyLightParameter GetBatchSkyLight()
        {
            if (Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration = CreateBatchWorker();
            Module1.IBNATIVE_THREAD_BatchWorker_Count = Module1.IBNATIVE_THREAD_BatchWorker_Count + 1;
            SkyLightParameter* result = Module1.IBNATIVE_THREAD_BatchWorker_GetSkyLight(Module1.IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration);
            if (result != null)
            {
                IBSkyLightParameter param = new IBSkyLightParameter(result);
                GC.KeepAlive(this);
                return (param);
            }
            else
            {
                // A wrapper built around null; CopyBase on it would pass null to native code.
                IBSkyLightParameter param = new IBSkyLightParameter(null);
                GC.KeepAlive(this);
                return (param);
            }
        }
    }
}
