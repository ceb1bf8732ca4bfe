using System;
using System.Collections.Generic;
using System.Linq;

namespace IBRenderLib
{
    /// <summary>
    /// One saved view of a batch and the rendering goals to compute for it.
    /// </summary>
    public unsafe class IBBatchViewDAO
    {
        private BatchViewDAO* _nativeDAO;

        public IBBatchViewDAO(BatchViewDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        public string GetNamePrefix()
        {
            string result = Module1.BatchViewDAO_Data(_nativeDAO).NamePrefix;
            GC.KeepAlive(this);
            return result;
        }

        public IEnumerable<M_RENDERING_GOAL> GetJobsToDo()
        {
            List<M_RENDERING_GOAL> result = Module1.BatchViewDAO_Data(_nativeDAO).JobsToDo.Select(goal => (M_RENDERING_GOAL)goal).ToList();
            GC.KeepAlive(this);
            return result;
        }
    }
}
