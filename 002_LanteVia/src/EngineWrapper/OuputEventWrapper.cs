/*
 * Keeps 14 engine event flags that stay set until read. SetDataFromEngine ORs new flags in, and
 * IsEventTriggered returns one flag and clears it.
 */
using IBRenderLib;

namespace LanteVia.EngineWrapper
{
	internal class OuputEventWrapper
	{
		#region SINGLETON

		private static OuputEventWrapper _instance;

		public static OuputEventWrapper GetInstance()
		{
			_instance = _instance == null ? new OuputEventWrapper() : _instance;
			return _instance;
		}

		private OuputEventWrapper()
		{
			int i = -1;
			int n = 14;
			_eventArray = new bool[n];
			while ((++i) < n)
				_eventArray[i] = false;
		}

		#endregion
		private bool[] _eventArray;

		/// <summary>
		/// Reads the first 14 entries, so a shorter array throws; a false entry never clears a
		/// pending flag.
		/// </summary>
		public void SetDataFromEngine(bool[] array)
		{
			{
				int i = -1;
				int n = 14;
				while ((++i) < n)
					_eventArray[i] |= array[i];
			}
		}

		public bool IsEventTriggered(M_EVENT eventEnum)
		{
			// M_EVENT values are used as indexes and must fall between 0 and 13.
			int index = (int)eventEnum;
			bool toR = _eventArray[index];

			// once we've read the event it is now off
			_eventArray[index] = false;
			return toR;
		}
	}
}
