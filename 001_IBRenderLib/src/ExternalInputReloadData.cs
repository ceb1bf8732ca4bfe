/*
 * Runs the native destructor for a 3-byte, sequentially laid out reload-data struct, given a
 * pointer to it.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 3)]
public struct ExternalInputReloadData
{
    public static unsafe void ReleaseNativeReloadData(ExternalInputReloadData* data)
    {
        Module1.ExternalInputReloadData_Destruct(data);
    }
}
