using System;

namespace IBRenderLib
{
    /// <summary>
    /// Owns the native reload parameters passed by value with an engine restart.
    /// </summary>
    public unsafe class IBExternalInputReloadData
    {
        private ExternalInputReloadData* _nativeData;

        public IBExternalInputReloadData()
        {
            _nativeData = Module1.ExternalInputReloadData_Construct((ExternalInputReloadData*)Module1.AllocateRaw(3ul));
        }

        public ExternalInputReloadData* GetNativeData()
        {
            return _nativeData;
        }

        //Clears the parameters, ready to be filled again
        public void Reset()
        {
            ExternalInputReloadData.ReleaseNativeReloadData(_nativeData);
            Module1.ExternalInputReloadData_Construct(_nativeData);
            GC.KeepAlive(this);
        }
    }
}
