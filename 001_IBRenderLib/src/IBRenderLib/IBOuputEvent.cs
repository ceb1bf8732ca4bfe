using System.Security;

namespace IBRenderLib
{
    public unsafe partial class IBOuputEvent
    {
        /// <summary>
        /// Native event output pointer. It is not set by any code shown here.
        /// </summary>
        private unsafe EventOutput* _eventOutpput;
        private static IBOuputEvent _instance = null;

        /// <summary>
        /// Lazily creates and returns the shared instance. No lock is taken, so a race can create
        /// two.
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

        // Copy constructor
        public IBOuputEvent(IBOuputEvent a)
        {
        }
    }
}
