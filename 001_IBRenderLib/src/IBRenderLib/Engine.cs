/*
 * Static facade over one native engine whose pointer lives in a Module1 registration field. The
 * static constructor reuses the registered engine or allocates and constructs a new one, counts
 * the instantiation and caches the pointer. Every static method then forwards to a Module1 call
 * with that pointer and, where a status comes back, casts it to M_IBENGINE_STATUS. INIT_BASICS
 * applies the same lazy creation to the shared base data before running its native init. DO_LOOP
 * drives the engine by calling LOOP_ONCE until a call returns something other than RUNNING.
 */
using System.Security;


namespace IBRenderLib
{
    public unsafe partial class Engine
    {
        /// <summary>
        /// Set only by the static constructor and shared by every static method; it is null if the
        /// raw allocation returned null.
        /// </summary>
        private static unsafe IBEngine* _ibEngine;

        /// <summary>
        /// Runs once for the type. If another user has already registered an engine in Module1,
        /// that object is reused so everyone works on one native engine. The Instanciated counter
        /// goes up here and down in IBN_MEMORY.
        /// </summary>
        static unsafe Engine()
        {
            if (Module1.IBNATIVE_THREAD_IBEngine_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_IBEngine_NativeAndSingletonRegistration = CreateEngine();
            Module1.IBNATIVE_THREAD_IBEngine_Instanciated = Module1.IBNATIVE_THREAD_IBEngine_Instanciated + 1;
            _ibEngine = Module1.IBNATIVE_THREAD_IBEngine_NativeAndSingletonRegistration;
        }

        /// <summary>
        /// Allocates 72 raw bytes and constructs the engine in place. If construction throws,
        /// constructed stays false, so the finally block frees the block with the same size and the
        /// exception propagates. A null allocation skips construction and returns null.
        /// </summary>
        private static IBEngine* CreateEngine()
        {
            IBEngine* memory = (IBEngine*)Module1.AllocateRaw(72ul);
            bool constructed = false;
            IBEngine* engine = null;
            try
            {
                if (memory != null)
                    engine = Module1.IBEngine_Construct(memory);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete((void*)memory, 72ul);
            }
            return engine;
        }

        /// <summary>
        /// Same allocate, construct and free-on-throw pattern as CreateEngine, here with a 560-byte
        /// block for the base data.
        /// </summary>
        private static BaseData* CreateBaseData()
        {
            BaseData* memory = (BaseData*)Module1.AllocateRaw(560ul);
            bool constructed = false;
            BaseData* baseData = null;
            try
            {
                if (memory != null)
                    baseData = Module1.BaseData_Construct(memory);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete((void*)memory, 560ul);
            }
            return baseData;
        }

        /// <summary>
        /// Creates the base-data singleton only if none is registered, yet raises its count on
        /// every call, so two calls add 2. The result is whatever the native init reports. The
        /// IBRepresentedData constructor calls this.
        /// </summary>
        public static bool INIT_BASICS()
        {
            if (Module1.IBNATIVE_THREAD_BaseData_NativeAndSingletonRegistration == null)
                Module1.IBNATIVE_THREAD_BaseData_NativeAndSingletonRegistration = CreateBaseData();
            Module1.IBNATIVE_THREAD_BaseData_Count = Module1.IBNATIVE_THREAD_BaseData_Count + 1;
            return Module1.IBNATIVE_THREAD_BaseData_init(Module1.IBNATIVE_THREAD_BaseData_NativeAndSingletonRegistration);
        }


        public static bool DO_INDICATOR_TESTING(char* filename)
        {
            // The character pointer is passed through untouched, so the caller must keep it valid
            // for the whole call.
            bool result = Module1.IBNATIVE_THREAD_IBEngine_DoIndicatorTest(_ibEngine, filename);
            return result;
        }

        //Do the rendering and return if there is no errorrs during process
        public static bool DO_OFFLINE_RENDERING(int renderingTimeInSeconds)
        {
            bool result = Module1.IBNATIVE_THREAD_IBEngine_DOOfflineRendering(_ibEngine, renderingTimeInSeconds);
            return result;
        }


        /// <summary>
        /// Blocks the calling thread, with one LOOP_ONCE per iteration and nothing in the body. The
        /// first status other than RUNNING ends it.
        /// </summary>
        public static void DO_LOOP()
        {
            while (LOOP_ONCE() == M_IBENGINE_STATUS.RUNNING)
            {

            }
        }

        /// <summary>
        /// Only lowers the instance counter, clamped at zero (0 becomes -1, then is reset to 0). It
        /// releases no native memory and always returns true.
        /// </summary>
        public static bool IBN_MEMORY()
        {
            Module1.IBNATIVE_THREAD_IBEngine_Instanciated = Module1.IBNATIVE_THREAD_IBEngine_Instanciated - 1;

            if (Module1.IBNATIVE_THREAD_IBEngine_Instanciated < 0)
            {
                Module1.IBNATIVE_THREAD_IBEngine_Instanciated = 0;
            }

            return true;
        }


        //Loads the prepared project in the engine; false if it could not be loaded
        public static bool LOAD_ENGINE_DATA()
        {
            return Module1.IBNATIVE_THREAD_IBEngine_LoadEngineData(_ibEngine);
        }

        public static bool INITIALISE_ENGINE_DATA()
        {
            return Module1.IBNATIVE_THREAD_IBEngine_InitialiseEngineData(_ibEngine);
        }

        //One engine loop; RUNNING while it goes on
        public static M_IBENGINE_STATUS LOOP_ONCE()
        {
            IBENGINE_STATUS result = Module1.IBNATIVE_THREAD_IBEngine_LoopOnce(_ibEngine);
            // The cast keeps the numeric value, so each M_IBENGINE_STATUS member must carry the
            // same number as its native IBENGINE_STATUS counterpart.
            return (M_IBENGINE_STATUS)result;
        }

        public static void UNLOAD_ENGINE_DATA()
        {
            Module1.IBNATIVE_THREAD_IBEngine_UnloadEngineData(_ibEngine);
        }

        public static void RESET_ENGINE_STATE()
        {
            Module1.IBNATIVE_THREAD_IBEngine_ResetEngineState(_ibEngine);
        }

        public static void SET_WINDOW_MODE(M_WINDOW_MODE mode)
        {
            // The mode is sent as its int value, so the M_WINDOW_MODE numbers must match what the
            // native side expects.
            Module1.IBNATIVE_THREAD_IBEngine_SetWindowMode(_ibEngine, (int)mode);
        }

        public static M_IBENGINE_STATUS GET_ENGINE_STATE()
        {
            IBENGINE_STATUS result = Module1.IBNENATIVE_THREAD_Getstate(_ibEngine);
            return (M_IBENGINE_STATUS)result;
        }

        /// <summary>
        /// Creating an instance adds nothing, because all engine state is static.
        /// </summary>
        public Engine()
        {
        }
    }
}
