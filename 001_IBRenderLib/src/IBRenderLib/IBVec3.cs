using System;

namespace IBRenderLib
{
    /// <summary>
    /// Wraps a native float vector. AssignPTR points it at engine memory it does not own;
    /// GenerateNewPtr gives it a block of its own, freed by Dispose.
    /// </summary>
    public unsafe class IBVec3 : IDisposable
    {
        private vec3* _vec;
        private bool _owned;

        public void AssignPTR(vec3* ptr)
        {
            ReleaseOwned();
            _vec = ptr;
        }

        public void GenerateNewPtr()
        {
            ReleaseOwned();
            _vec = (vec3*)Module1.AllocateRaw(12ul);
            _owned = true;
        }

        public vec3* GetPtr()
        {
            return _vec;
        }

        public float x { get { return _vec->x; } set { _vec->x = value; } }
        public float y { get { return _vec->y; } set { _vec->y = value; } }
        public float z { get { return _vec->z; } set { _vec->z = value; } }

        private void ReleaseOwned()
        {
            if (_owned)
                Module1.delete((void*)_vec, 12ul);
            _owned = false;
            _vec = null;
        }

        public void Dispose()
        {
            ReleaseOwned();
            GC.SuppressFinalize(this);
        }
    }
}
