/*
 * Wraps a native backed-up camera pointer that it does not own. The public constructor stores the
 * pointer, CameraType reads the camera type through it, and disposing frees nothing.
 * IBRepresentedData.GetNamedBackedView builds these from the engine's named views.
 */
using System;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace IBRenderLib
{
    public unsafe class IBCameraDataBackupDAO : IDisposable
    {
        /// <summary>
        /// The pointer is kept as given, even if null; nothing checks it before CameraType
        /// dereferences it.
        /// </summary>
        public IBCameraDataBackupDAO(CameraDataBackupDAO* parent)
            : base()
        {
            _nativeClass = parent;
        }
        /// <summary>
        /// Leaves _nativeClass null.
        /// </summary>
        private IBCameraDataBackupDAO()
            : base()
        {
        }

        private void BP_ReleaseAllocatedMemory()
        {
        }

        private unsafe CameraDataBackupDAO* _nativeClass;

        public M_CAMERA_TYPE CameraType
        {
            get
            {
                // A numeric cast, so M_CAMERA_TYPE values must match the native camera type
                // numbers.
                M_CAMERA_TYPE type = (M_CAMERA_TYPE)Module1.CameraDataBackupDAO_GetCameraType(_nativeClass);
                GC.KeepAlive(this);
                return type;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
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
