/*
 * Writes the palette file path into the project's hardware settings through the native data
 * record; nothing is read back.
 */
using System;

namespace IBRenderLib
{
    public unsafe class IBHardwareDAO
    {
        private HardwareDAO* _nativeDAO;

        public IBHardwareDAO(HardwareDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        public void SetPalettePath(string path)
        {
            Module1.HardwareDAO_Data(_nativeDAO).PalettePath = path;
            GC.KeepAlive(this);
        }
    }
}
