using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Vue.RenderingViews;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanteVia.Vue.RenderingViews
{
    public partial class RenderingControl : UserControl, IDLSUserControlFunc
    {
        /// <summary>The form containing the RenderingControl</summary>
        private RenderingViewForm _parentRenderingForms = null;
        /// <summary>Handle on the window below (it's the borderless, minimized version of the ParentRendering form.</summary>
        private System.IntPtr _windowHandle = System.IntPtr.Zero;
        /// <summary>Handle on the viewwer panel, where the image will be shown</summary>
        private System.IntPtr _controlHandle = System.IntPtr.Zero;
        /// <summary>Handle on the render engine view</summary>
        private System.IntPtr _engineWindowHandle = System.IntPtr.Zero;

        /// <summary>
        /// Sets the parent of a given window (or control)
        /// </summary>
        /// <param name="child">Handle on the window or control for which the parent must be change.</param>
        /// <param name="newParent">Handle on the parent window or control.</param>
        /// <returns>The handle of the prent window or control formerly attached to the child.</returns>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern System.IntPtr SetParent(System.IntPtr child, System.IntPtr newParent);
        /// <summary>
        /// Returns the handle on the window for which the class name is the given className, and its title, windowName.
        /// If windowName is passed as parameter, windows matching the className will have the chance to match the title. If no
        /// window matches these criterions, null will be returned.
        /// </summary>
        /// <param name="className">Class name of the window</param>
        /// <param name="windowName">Title of the window</param>
        /// <returns>Handle on the matching window</returns>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern System.IntPtr FindWindow(string className, string windowName);

        /// <summary>
        /// Constants for flags, to set the state of a window
        /// </summary>
        private enum ShowWindowCommand
        {
            /// <summary>
            /// Values follow the Win32 SW_ constants passed to ShowWindow and must not be
            /// renumbered.
            /// </summary>
            SW_HIDE = 0,
            SW_SHOW = 5,
            SW_SHOWNA = 8,
            SW_SHOWNORMAL = 1,
            SW_SHOWMAXIMIZED = 3
        }

        /// <summary>
        /// Sets the state of a window (or control)
        /// </summary>
        /// <param name="handle">The handle on the window (or control)</param>
        /// <param name="command">The state to set</param>
        /// <returns>True if successful, false otherwise</returns>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShowWindow(System.IntPtr handle, ShowWindowCommand command);


        /// <summary>
        /// Constants for set wondow postion flags
        /// </summary>
        [Flags()]
        private enum SetWindowPosFlags : uint
        {
            /// <summary>
            /// Values follow the Win32 SWP_ constants; they are OR-ed together, so each must stay a
            /// distinct bit.
            /// </summary>
            SWP_SHOWWINDOW = 0x0400,
            SWP_NOSIZE = 0x0001
        }

        /// <summary>
        /// SetWindowPos function changes the size, position, and Z order of a child, pop-up, or top-level window
        /// </summary>
        /// <param name="handle">Handle to the window for which we want to set the position</param>
        /// <param name="handleAfter">Handle to the window that precedes this one in Z order</param>
        /// <param name="x">Specifies the new position of the left side of the window, in the client coordinates of the parent window</param>
        /// <param name="y">Specifies the new position of the top of the window, in the client coordinates of the parent window</param>
        /// <param name="cx">Width of the window</param>
        /// <param name="cy">Height of the window</param>
        /// <param name="flags">Window positionning flags</param>
        /// <returns>True on success, false otherwise</returns>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetWindowPos(System.IntPtr handle, System.IntPtr handleAfter,
            int x, int y, int cx, int cy, SetWindowPosFlags flags);

        /// <summary>The form containing the RenderingControl</summary>
        public RenderingViewForm ParentRenderingForm
        {
            get
            {
                return _parentRenderingForms;
            }

            set
            {
                _parentRenderingForms = value;
            }
        }

        public System.IntPtr WindowHandle
        {
            get
            {
                return _windowHandle;
            }

            set
            {
                _windowHandle = value;
            }
        }
        public System.IntPtr ControlHandle
        {
            get
            {
                return _controlHandle;
            }

            set
            {
                _controlHandle = value;
            }
        }
        public System.IntPtr EngineHandle
        {
            get
            {
                return _engineWindowHandle;
            }

            set
            {
                _engineWindowHandle = value;
            }
        }
        public Panel RenderingPanel
        {
            get
            {
                return _renderingPanel;
            }

            set
            {
                _renderingPanel = value;
            }
        }

        public RenderingControl()
        {
            // Outside design mode only: the designer never builds the child panels, so
            // _renderingPanel is null there.
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();
            }
        }

        public void SpecificTranslation()
        {
            
        }

        public void AttachRenderingWindowToViewer()
        {
            // ParentRenderingForm must be set and its AssociateView must already have created its
            // engine window before this call, or it throws or stores a zero handle.
            this._windowHandle = this.ParentRenderingForm.Handle;
            this._engineWindowHandle = this.ParentRenderingForm.AssociateView.GetWindowHandle();
            // Reading Handle forces creation of the panel's native window, which SetParent needs
            // as a real parent.
            this._controlHandle = this._renderingPanel.Handle;
            // The engine window is shown and placed at 0,0 before it is reparented, so after
            // SetParent it sits at the panel's top-left corner; SWP_NOSIZE keeps the engine's own
            // size, since cx and cy of 0 are ignored.
            SetWindowPos(_engineWindowHandle, this.ParentForm.Handle, 0, 0, 0, 0,
                SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOSIZE);
            SetParent(_engineWindowHandle, _controlHandle);
            ShowWindow(_engineWindowHandle, ShowWindowCommand.SW_SHOW);
        }

        public void Detach()
        {
            InputWrapper wrapper = InputWrapper.GetInstance();
            int oldX = this._parentRenderingForms.Left;
            int oldY = this._parentRenderingForms.Top;

            // This does the same unparenting as DetachRenderingWindowToViewer, but it leaves the
            // window at 0,0; oldX and oldY are read and never applied.
            SetParent(_engineWindowHandle, System.IntPtr.Zero);
            // Do not destroy the windows after it was reparented
            SetWindowPos(_engineWindowHandle, this.ParentForm.Handle, 0, 0, 0, 0,
                SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOSIZE);
        }

        public void DetachRenderingWindowToViewer()
        {
            InputWrapper wrapper = InputWrapper.GetInstance();
            // The form's position is read before any reparenting so that the detached engine
            // window can be sent back to the place the form occupied.
            int oldX = this._parentRenderingForms.Left;
            int oldY = this._parentRenderingForms.Top;

            // Passing IntPtr.Zero makes the engine window a top-level window again instead of a
            // child of the panel, so it is not destroyed along with the panel.
            SetParent(_engineWindowHandle, System.IntPtr.Zero);
            // Do not destroy the windows after it was reparented
            SetWindowPos(_engineWindowHandle, this.ParentForm.Handle, 0, 0, 0, 0,
                SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOSIZE);
            // Reposition the window where it was before
            wrapper.PushSetWindowsPosition(this._parentRenderingForms.AssociateView.GetId(),
                oldX, oldY);
        }

        public void SendKeyDownInformation(KeyEventArgs e)
        {
        }

        public void SendKeyUpInformation(KeyEventArgs e)
        {
            // The toolbar is reached through the parent form, so ParentRenderingForm must be set
            // before any key is forwarded.
            RenderingToolBar ctrl = this._parentRenderingForms.RenderingControl.RenderingToolBar;
            InputWrapper wrapper = InputWrapper.GetInstance();
            // Actions fire on key release, not key press, so holding a key triggers an action once
            // rather than repeating.
            switch (e.KeyCode)
            {
                case Keys.P:
                    ctrl.SwitchRenderingPauseMode();
                    break;
                case Keys.C:
                    ctrl.SwitchFakeColorButtonClick();
                    break;
                case Keys.O:
                    ctrl.SwitchShowProbe();
                    break;
                // Add and Subtract are the numeric keypad keys; the main-row plus and minus keys
                // have other key codes and do nothing here.
                case Keys.Add:
                    ctrl.GrowProbe();
                    break;
                case Keys.Subtract:
                    ctrl.ShrinkProbe();
                    break;
                case Keys.T:
                    ctrl.TargetCenterScene();
                    break;
                case Keys.V:
                    ctrl.CopyView();
                    break;
                case Keys.F5:
                    wrapper.PushSwitchMoveTech();
                    break;
                case Keys.F6:
                    wrapper.PushSwitchDenoizeTech();
                    break;



                // Export from the print-screen key runs only with a valid license; otherwise the
                // key is ignored.
                case Keys.Snapshot:
                    if (Data.ValidLicense)
                        ctrl.DoRenderingExport();
                    break;
                case Keys.Z:
                    // Ctrl+Z and Ctrl+Y are read from the live modifier state when the key comes
                    // up, so releasing Ctrl first skips the undo or redo.
                    if ((ModifierKeys & Keys.Control) != 0)
                        ctrl.ViewMoreButton.UndoCameraMove();
                    break;
                case Keys.Y:
                    if ((ModifierKeys & Keys.Control) != 0)
                        ctrl.ViewMoreButton.RedoCameraMove();
                    break;
                case Keys.F10:
                    ctrl.SwitchDenoizerComputing();
                    break;

                default:
                    // DO NOTHING
                    break;
            }
        }
    }
}
