/*
 * Wraps the native IBProbeUtils instance, fetched once in the private constructor, to report the
 * probe count, fill a probe by index, and read or set the shared probe size.
 */
using IBRenderLib;

namespace LanteVia.EngineWrapper
{
	public class ProbeEngineWrapper
	{
		#region SINGLETON

		private static ProbeEngineWrapper _instance;

		public static ProbeEngineWrapper GetInstance()
		{
			_instance = _instance == null ? new ProbeEngineWrapper() : _instance;
			return _instance;
		}

		private ProbeEngineWrapper()
		{
			_nativeProbeEngine = IBProbeUtils.GetInstance();
		}

		#endregion

		private IBProbeUtils _nativeProbeEngine;

		public int GetNbProbe()
		{
			return _nativeProbeEngine.NB_PROBE_TO_HARVEST();
		}

		public IBProbe GetIndexedProbe(int indexed)
		{
			IBProbe toR = new IBProbe();

			// A fresh IBProbe is passed by ref for GET_PROBE to fill, one per call.
			_nativeProbeEngine.GET_PROBE(indexed, ref toR);
			return toR;
		}

		public float GetProbeSize()
		{
			return _nativeProbeEngine.ProbeSize;
		}

		public void SetProbeSize(float value)
		{
			_nativeProbeEngine.ProbeSize = value;
		}
	}
}
