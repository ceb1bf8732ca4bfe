using System;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;


namespace IBRenderLib
{
    /// <summary>
    /// Values start at 0 in declaration order. A native side with the same values must not be
    /// reordered.
    /// </summary>
    public enum M_BATCHLOG_TYPE : int
    {
        /**
		Something happened and we nead to log it
	 */
        BATCHLOG_TYPE_INFO = 0,
        /**
		Something bad happened but batch process can continue
	 */
        BATCHLOG_TYPE_ERROR,
        /**
		Something critical happened and batch should stop
	 */
        BATCHLOG_TYPE_FAILURE,
        /**
		A view has been saved
	 */
        BATCHLOG_TYPE_VIEW_CLICK,
    }
    /// <summary>
    /// Plain managed record of one batch log entry. It holds no native resources.
    /// </summary>
    public unsafe class IBBatchLog
    {
        public IBBatchLog()
        {
        }

        M_BATCHLOG_TYPE _type;

        int _id;

        /// <summary>
        /// Elapsed time since the batch started. The unit is not fixed by this class.
        /// </summary>
        double _timeSinceBegining;

        public M_BATCHLOG_TYPE Type
        {
            get
            {
                return (_type);
            }
            set
            {
                _type = value;
            }
        }

        public int Id
        {
            get
            {
                return (_id);
            }
            set
            {
                _id = value;
            }
        }

        public double TimeSinceBegining
        {
            get
            {
                return (_timeSinceBegining);
            }
            set
            {
                _timeSinceBegining = value;
            }
        }
    }
}
