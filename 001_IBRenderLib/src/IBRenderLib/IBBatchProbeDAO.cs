using System;

namespace IBRenderLib
{
    /// <summary>
    /// One probe of a probe list, computed by a batch as a view of its own.
    /// </summary>
    public unsafe class IBBatchProbeDAO
    {
        private BatchProbeDAO* _nativeDAO;

        public IBBatchProbeDAO(BatchProbeDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        public BatchProbeDAO* GetNative()
        {
            return _nativeDAO;
        }

        public string Name
        {
            get
            {
                string result = Module1.BatchProbeDAO_GetName(_nativeDAO);
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
