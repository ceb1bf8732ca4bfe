/*
 * Reads the window section of the project settings: width, height and colour resolution. Each
 * value is fetched from the native data record when called and is not stored in the wrapper.
 */
using System;

namespace IBRenderLib
{
    public unsafe class IBWindowDAO
    {
        private WindowDAO* _nativeDAO;

        public IBWindowDAO(WindowDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        public int GetWidth()
        {
            int result = Module1.WindowDAO_Data(_nativeDAO).Width;
            GC.KeepAlive(this);
            return result;
        }

        public int GetHeight()
        {
            int result = Module1.WindowDAO_Data(_nativeDAO).Height;
            GC.KeepAlive(this);
            return result;
        }

        public int GetColorResolution()
        {
            int result = Module1.WindowDAO_Data(_nativeDAO).ColorResolution;
            GC.KeepAlive(this);
            return result;
        }
    }
}
