/*
 * Owns a native probe list that starts empty in the constructor and is filled through GetNative.
 * ProbeList then wraps each probe stored there.
 */
using System;
using System.Collections.Generic;

namespace IBRenderLib
{
    /// <summary>
    /// A probe list read from a probe file (IBDAOSerializer.STATICLoadProbeData).
    /// </summary>
    public unsafe class IBProbeListDAO
    {
        private ProbeListDAO* _nativeDAO;

        public IBProbeListDAO()
        {
            _nativeDAO = Module1.ProbeListDAO_Construct();
        }

        public ProbeListDAO* GetNative()
        {
            return _nativeDAO;
        }

        public List<IBBatchProbeDAO> ProbeList
        {
            get
            {
                List<IBBatchProbeDAO> result = new List<IBBatchProbeDAO>();
                // Size and probes are read on every access, so each call returns new wrappers; an
                // empty list gives an empty result.
                int n = Module1.ProbeListDAO_GetSize(_nativeDAO);
                for (int i = 0; i < n; i++)
                    result.Add(new IBBatchProbeDAO(Module1.ProbeListDAO_GetProbe(_nativeDAO, i)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
