/*
 * Singleton reader of native engine events. The private constructor takes
 * Module1.EventOutputInstance, and GetEvents returns the bool array the native call produces each
 * time it is called. GetInstance creates the object on first use and returns the cached one after
 * that.
 */
using System;
using System.Security;

namespace IBRenderLib
{
    public unsafe partial class IBOuputEvent
    {
        /// <summary>
        /// Not owned by this class, and never freed here.
        /// </summary>
        private unsafe EventOutput* _eventOutpput;
        private static IBOuputEvent _instance = null;

        /// <summary>
        /// Builds on the first call and caches; later calls return the same object.
        /// </summary>
        public static IBOuputEvent GetInstance()
        {
            IBOuputEvent instance;
            if (_instance == null)
            {
                instance = new IBOuputEvent();
            }
            else
            {
                instance = _instance;
            }

            _instance = instance;

            return _instance;
        }

        private IBOuputEvent()
        {
            _eventOutpput = Module1.EventOutputInstance;
        }

        // Copy constructor
        public IBOuputEvent(IBOuputEvent a)
        {
        }

        /// <summary>
        /// The events raised since the last call, indexed by M_EVENT. Reading clears them.
        /// </summary>
        public bool[] GetEvents()
        {
            bool[] result = Module1.IBNATIVE_THREAD_EventOutput_GetEvents(_eventOutpput);
            GC.KeepAlive(this);
            return result;
        }
    }
}
