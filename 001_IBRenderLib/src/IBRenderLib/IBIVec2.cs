using System;

namespace IBRenderLib
{
    /// <summary>
    /// Owns a native int vector, freed by Dispose. The copy constructor copies the values.
    /// </summary>
    public unsafe class IBIVec2 : IDisposable
    {
        private ivec2* _vec;

        public IBIVec2()
        {
            _vec = (ivec2*)Module1.AllocateRaw(8ul);
        }

        public IBIVec2(IBIVec2 a)
            : this()
        {
            x = a.x;
            y = a.y;
        }

        public int x { get { return _vec->x; } set { _vec->x = value; } }
        public int y { get { return _vec->y; } set { _vec->y = value; } }

        public void Dispose()
        {
            if (_vec != null)
                Module1.delete((void*)_vec, 8ul);
            _vec = null;
            GC.SuppressFinalize(this);
        }
    }
}
