/*
 * Owns one 216-byte native probe compute group block. The constructor allocates and constructs it,
 * GetNativeData hands out the raw pointer, and Dispose destructs and frees it. The class declares
 * no finalizer, so the block is released only through Dispose.
 */
using System.Runtime.ExceptionServices;
using System;
using System.Security;

namespace IBRenderLib
{
    public unsafe class IBBatchProbeComputeGroupDAO : IDisposable
    {

        /// <summary>
        /// If construction throws, the finally block frees the raw block and _nativeData stays
        /// null. If the allocation returns null, the object is built with a null pointer.
        /// </summary>
        public IBBatchProbeComputeGroupDAO()
        {
            BatchProbeComputeGroupDAO* memory = (BatchProbeComputeGroupDAO*)Module1.AllocateRaw(216ul);
            bool constructed = false;
            BatchProbeComputeGroupDAO* native = null;
            try
            {
                if (memory != null)
                    native = Module1.BatchProbeComputeGroupDAO_Construct(memory);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete((void*)memory, 216ul);
            }
            _nativeData = native;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Null before construction succeeds and again after release.
        /// </summary>
        private unsafe BatchProbeComputeGroupDAO* _nativeData;

        /// <summary>
        /// Runs the native destructor before freeing, in that order. The pointer is cleared
        /// afterwards, so a second call does nothing.
        /// </summary>
        private void BP_ReleaseAllocatedMemory()
        {

            BatchProbeComputeGroupDAO* native = _nativeData;
            if (native != null)
            {
                Module1.BatchProbeComputeGroupDAO_Destruct(native);
                Module1.delete((void*)native, 216ul);
                _nativeData = null;

            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The pointer stays owned by this object; it is null after Dispose, so callers must not
        /// keep it past that point.
        /// </summary>
        public BatchProbeComputeGroupDAO* GetNativeData()
        {
            return _nativeData;
        }

        /// <summary>
        /// A false disposing releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                BP_ReleaseAllocatedMemory();

        }

        /*
		   This code added to correctly implement the disposable pattern.
		*/
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
