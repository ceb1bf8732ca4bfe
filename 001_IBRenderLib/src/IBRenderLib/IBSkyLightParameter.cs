using System;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace IBRenderLib
{
    /// <summary>
    /// Wraps a native SkyLightParameter. This constructor marks it as not owned, so Dispose never
    /// frees the pointer it was given.
    /// </summary>
    public unsafe class IBSkyLightParameter : IDisposable
    {
        public IBSkyLightParameter(SkyLightParameter* parent)
            : base()
        {
            _skyLightParameter = parent;
            // Only when this flag is set does disposal destruct and free 192 bytes. Nothing shown
            // here sets it.
            _requiredDelete = false;
            _errorDetected = false;
        }

        private unsafe SkyLightParameter* _skyLightParameter;
        private bool _requiredDelete;
        private bool _errorDetected;

        /// <summary>
        /// Frees only owned memory and does not clear the pointer, so a double dispose of an owned
        /// object would free twice.
        /// </summary>
        private void BP_ReleaseAllocatedMemory()
        {
            if (_requiredDelete)
            {
                SkyLightParameter* native = _skyLightParameter;
                if (native != null)
                {
                    Module1.SkyLightParameter_Destruct(native);
                    Module1.delete((void*)native, 192ul);
                }
            }
            GC.KeepAlive(this);
        }

        //Returns true if some of parameter is not coherent
        public bool ErrorDetected()
        {
            return (_errorDetected);
        }

        //Returns the associated native structure
        public SkyLightParameter* GetBase()
        {
            return (_skyLightParameter);
        }

        //Copy the given structure into the current one
        public void CopyBase(SkyLightParameter* toCopy)
        {
            Module1.SkyLightParameter_Copy(_skyLightParameter, toCopy);

            GC.KeepAlive(this);
        }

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
