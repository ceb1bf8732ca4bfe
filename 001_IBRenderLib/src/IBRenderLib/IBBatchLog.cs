/*
 * Plain managed record of one batch log entry: a type, an id and a time since the beginning. Each
 * value sits in a private field behind a get/set property that neither checks nor converts it.
 */
using System;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;


namespace IBRenderLib
{
    public unsafe class IBBatchLog
    {
        public IBBatchLog()
        {
        }

        M_BATCHLOG_TYPE _type;

        int _id;

        /// <summary>
        /// No unit is fixed here; the class stores the value exactly as it is set.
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
