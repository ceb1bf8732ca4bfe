/*
 * Hands out the scene, window and hardware sections of the project settings. Each call makes a new
 * wrapper over the pointer the native global record returns, so the wrappers can be fetched as
 * often as needed.
 */
using System;

namespace IBRenderLib
{
    public unsafe class IBGlobalDAO
    {
        private GlobalDAO* _nativeDAO;

        public IBGlobalDAO(GlobalDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        public IBSceneDAO GetSceneDAO()
        {
            IBSceneDAO result = new IBSceneDAO(Module1.GlobalDAO_GetSceneDAO(_nativeDAO));
            GC.KeepAlive(this);
            return result;
        }

        public IBWindowDAO GetWindowDAO()
        {
            IBWindowDAO result = new IBWindowDAO(Module1.GlobalDAO_GetWindowDAO(_nativeDAO));
            GC.KeepAlive(this);
            return result;
        }

        public IBHardwareDAO GetHardwareDAO()
        {
            IBHardwareDAO result = new IBHardwareDAO(Module1.GlobalDAO_GetHardwareDAO(_nativeDAO));
            GC.KeepAlive(this);
            return result;
        }
    }
}
