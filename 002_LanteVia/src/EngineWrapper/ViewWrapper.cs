/*
 * Single shared wrapper that passes view and window-size calls straight to IBRenderLib's
 * IBViewManager singleton, fetched once in the private constructor. It adds no checks or state of
 * its own, so the engine manager's rules about indexes, ids and window settings apply unchanged.
 * View lookups fill an IBView supplied by the caller through a ref parameter instead of returning
 * one.
 */
namespace LanteVia.EngineWrapper
{
    public class ViewWrapper
    {
        private static ViewWrapper _instance;
        private IBRenderLib.IBViewManager _engineViewMgr;

        #region Clips wrapper
        /// <summary>
        /// Get the ViewWrapper singleton, or create it if it doesn't exist already.
        /// </summary>
        /// <returns>The ViewWrapper singleton.</returns>
        public static ViewWrapper GetInstance()
        {
            // Creates the wrapper on the first call and returns that same instance on every later
            // call.
            _instance = (_instance == null) ? new ViewWrapper() : _instance;
            return _instance;
        }

        /// <summary>
        /// Private constructor to impose the use of the ViewWrapper as a singleton.
        /// </summary>
        private ViewWrapper()
        {
            _engineViewMgr = IBRenderLib.IBViewManager.GetInstance();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="ViewWrapper"/> class.
        /// </summary>
        ~ViewWrapper()
        {
        }
        #endregion Constructor

        #region View
        public void AddView()
        {
            _engineViewMgr.AddView();
        }

        /// <summary>
        /// Takes an index, while GetView below takes an id; both pass the caller's ref straight to
        /// the manager, which fills it.
        /// </summary>
        public void GetIndexedView(int index, ref IBRenderLib.IBView toUpdate)
        {
            _engineViewMgr.GetIndexedView(index, ref toUpdate);
        }

        public void GetView(int id, ref IBRenderLib.IBView toUpdate)
        {
            _engineViewMgr.GetView(id, ref toUpdate);
        }

        public int GetNbView()
        {
            return _engineViewMgr.GetNbView();
        }

        public int GetWindowsBytesPerPixel()
        {
            return _engineViewMgr.GetWindowsBytesPerPixel();
        }

        public int GetWindowsHeight()
        {
            return _engineViewMgr.GetWindowsHeight();
        }

        public int GetWindowsWidth()
        {
            return _engineViewMgr.GetWindowsWidth();
        }

        public void RemoveIndexedView(int index)
        {
            _engineViewMgr.RemoveIndexedView(index);
        }

        /// <summary>
        /// The three window setters each forward one value, and the matching getters above read it
        /// back from the manager.
        /// </summary>
        public void SetWindowsBytesPerPixel(int value)
        {
            _engineViewMgr.SetWindowsBytesPerPixel(value);
        }

        public void SetWindowsHeight(int value)
        {
            _engineViewMgr.SetWindowsHeight(value);
        }

        public void SetWindowsWidth(int value)
        {
            _engineViewMgr.SetWindowsWidth(value);
        }
        #endregion View

        #region AccessParam
        public IBRenderLib.M_FAST_RENDERING_TYPE GetFastRenderingType()
        {
            return _engineViewMgr.GetFastRenderingType();
        }

        public IBRenderLib.M_DENOIZING_TYPE GetDenoizingType()
        {
            return _engineViewMgr.GetDenoizingType();
        }
        #endregion
    }
}
