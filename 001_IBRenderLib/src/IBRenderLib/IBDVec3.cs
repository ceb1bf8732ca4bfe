/*
 * Gives x, y and z access to an engine double vector that AssignPTR points it at. It never
 * allocates or frees memory, so Dispose only drops the pointer and the memory stays the engine's;
 * AssignPTR must come before any read or write.
 */
using System;

namespace IBRenderLib
{
    /// <summary>
    /// Wraps a native double vector owned by the engine.
    /// </summary>
    public unsafe class IBDVec3 : IDisposable
    {
        private dvec3* _vec;

        public void AssignPTR(dvec3* ptr)
        {
            _vec = ptr;
        }

        public dvec3* GetPtr()
        {
            return _vec;
        }

        public double x { get { return _vec->x; } set { _vec->x = value; } }
        public double y { get { return _vec->y; } set { _vec->y = value; } }
        public double z { get { return _vec->z; } set { _vec->z = value; } }

        public void Dispose()
        {
            _vec = null;
            GC.SuppressFinalize(this);
        }
    }
}
