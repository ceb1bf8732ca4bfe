/*
 * Shows one rendered engine view in its own window and keeps that window's controls in step with
 * the view object. The constructor fetches the view by index, wires the rendering control, adds
 * the form to Data.RenderingViewFormList and installs it as an application-wide message filter.
 * Other threads call UpdateDataFromOutsideThread, which queues InternalUpdate onto the UI thread;
 * a volatile flag allows only one pending update at a time. InternalUpdate syncs the compass,
 * field of view and zoom in the direction set by whether the user is dragging a control, then
 * rebuilds the title. Closing asks for confirmation on the last view, then KillView either asks
 * the engine to destroy the view and waits for it, or resets the application state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using IBRenderLib;
using LanteVia.Tools.Generic;

namespace LanteVia.Vue.RenderingViews
{
    public partial class RenderingViewForm : CALROREXForm, IMessageFilter
    {
        /// <summary>
        /// Set just before an update is queued and cleared at the end of InternalUpdate on the UI
        /// thread; volatile because other threads read it.
        /// </summary>
        private volatile bool               _updateOutsideThread = false;
        private InternalUpdateDelegate      _internalDelegate = null;
        /// <summary>
        /// Shared by all instances: set when a form is activated and cleared in KillView if that
        /// form is being removed.
        /// </summary>
        public static RenderingViewForm     LastOpenForm;
        private int                         _id;
        private IBView                      _associateViews;
        private Color                       _defaultBackColor;
        private bool                        _isProbeVisible;
        private M_CAMERA_TYPE               _cameraType;

        public IBView AssociateView
        {
            get { return _associateViews; }
            set { _associateViews = value; }
        }

        public RenderingViewsUC RenderingControl
        {
            get { return _renderingViewsUC; }
            set { _renderingViewsUC = value; }
        }

        public bool IsProbeVisible
        {
            get { return _isProbeVisible; }
            set { _isProbeVisible = value; }
        }

        public M_CAMERA_TYPE CameraType
        {
            get { return _cameraType; }
            set { _cameraType = value; }
        }

        /// <summary>
        /// The view must be fetched first because its id is used for the form name and title, and
        /// InitializeComponent must run before any use of _renderingViewsUC.
        /// </summary>
        public RenderingViewForm(int index)
        {
            _associateViews = new IBView();
            // Fills _associateViews in place through the ref parameter, replacing the empty view
            // created just above.
            Data.ViewsWrapper.GetIndexedView(index, ref _associateViews);
            _id = _associateViews.GetId();

            InitializeComponent();
            this.Icon = Properties.Resources.soft_icon;
            _defaultBackColor = this.BackColor;
            // The back-reference is set before attaching, so the rendering control knows its
            // owning form when it attaches.
            _renderingViewsUC.RenderingControl.ParentRenderingForm = this;
            _renderingViewsUC.RenderingControl.AttachRenderingWindowToViewer();
            // The "00" format pads the id, so id 7 gives "View-07".
            this.Name = "View-" + _id.ToString("00");
            GenerateFormTitle();

            ComputeMinimumSize();
            // add this view to list of views displayed
            Data.RenderingViewFormList.Add(this);
         
            _updateOutsideThread = false;
            InitializeBaseFov();
            // Created once and reused by every BeginInvoke in UpdateDataFromOutsideThread.
            _internalDelegate = new InternalUpdateDelegate(InternalUpdate);
            _isProbeVisible = _associateViews.IsProbeVisible();
            _cameraType = _associateViews.GetCameraType();
            _renderingViewsUC.RenderingToolBar.InitialiseDataFromRenderingGoal(_associateViews.GetRenderingGoal());
            _renderingViewsUC.RenderingToolBar.InitializeDefaultViewName(_associateViews.GetDefaultViewName());

            // Paired with RemoveMessageFilter in OnFormClosed; until then every message in the
            // application passes through PreFilterMessage.
            Application.AddMessageFilter( this );
        }

        [System.Runtime.InteropServices.DllImport( "user32.dll" )]
        private static extern IntPtr WindowFromPoint( System.Drawing.Point p );

        [System.Runtime.InteropServices.DllImport( "user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto )]
        private static extern IntPtr SendMessage( IntPtr hWnd, Int32 Msg, IntPtr wParam, IntPtr lParam );

        /// <summary>
        /// Forwards mouse wheel messages (vertical and horizontal) to the engine window when the
        /// pointer is over it and consumes them, so scrolling reaches the rendered view under the
        /// pointer instead of whichever control has focus. The filter is removed when the form
        /// is closed.
        /// </summary>
        public bool PreFilterMessage( ref Message m )
        {
            // The filter sees messages for every window, so both the message type and the window
            // under the cursor are checked; IsDisposed keeps it from touching the rendering
            // control after disposal.
            if( ( m.Msg == 0x020A || m.Msg == 0x020E ) && !IsDisposed &&
                WindowFromPoint( Cursor.Position ) == RenderingControl.RenderingControl.EngineHandle )
            {
                SendMessage( RenderingControl.RenderingControl.EngineHandle, m.Msg, m.WParam, m.LParam );

                // Returning true stops normal dispatch, so the focused control does not also
                // scroll.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the title in stages, for example id 3, saved view "Front" modified, time 42,
        /// stability 0.8734: "&lt;View&gt;-03 - Front changed - 0042s - &lt;Stability&gt;: 87.34%",
        /// where the bracketed parts are translated strings.
        /// </summary>
        private void GenerateFormTitle()
        {
            LanteVia.Tools.MultiLanguage.MultiLanguageTool langTool = LanteVia.Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            float stability = _associateViews.GetStability();
            this.Text = langTool.GetTranslateMsg(Properties.Resources.TL_View) + "-" + _id.ToString("00");

            if (_renderingViewsUC.RenderingToolBar.SavedViewCombobox.SelectedItem != null)
            {
                this.Text = this.Text + " - " + _renderingViewsUC.RenderingToolBar.SavedViewCombobox.Text;
                if (_associateViews.IsViewHasChanged())
                {
                    this.Text = this.Text + " changed";
                }
                // The view's UI name gets the title as it stands here, without the time and
                // stability suffix.
                _associateViews.SetUIViewName(this.Text);
            }

            this.Text = this.Text + " - " + _associateViews.GetRenderingTime().ToString("0000") + "s";
            this.Text = this.Text + " - " + langTool.GetTranslateMsg(Properties.Resources.TL_Stability) + ": ";

            // A NaN stability shows "..." in place of a percentage.
            if (float.IsNaN(stability))
            {
                this.Text = this.Text + "...";
            }
            else
            {
                stability *= 100;
                this.Text = this.Text + stability.ToString("00.00") + "%";
            }
        }

        ~RenderingViewForm()
        {
            _associateViews = null;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Removes the filter added in the constructor before the base close handling runs.
            Application.RemoveMessageFilter( this );
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Sets the maximum size to the rendering control's size plus 12 in width and 26 in height,
        /// then resizes the form to that maximum; for example, 333x364 gives 345x390.
        /// </summary>
        private void ComputeMinimumSize()
        {
            this.MaximumSize = new System.Drawing.Size(_renderingViewsUC.Size.Width + 12, _renderingViewsUC.Size.Height + 26);
            this.Width = this.MaximumSize.Width;
            this.Height = this.MaximumSize.Height;
        }

        /// <summary>
        /// PrepareSize must run first so the control's Size is current before the form size is
        /// derived from it.
        /// </summary>
        public void ComputeActualSizeFromVisible()
        {
            // Update actual size
            _renderingViewsUC.PrepareSize();

            // Compute minimum size
            ComputeMinimumSize();
        }

        protected override void OnActivated(EventArgs e)
        {
            EngineWrapper.InputWrapper inputWrapper = EngineWrapper.InputWrapper.GetInstance();
            base.OnActivated(e);

            // Activating the form makes this view the engine's input target and unlocks its
            // camera.
            inputWrapper.PushSwitchView(_associateViews.GetId());
            inputWrapper.PushLockCamera(false);
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void SwitchToView()
        {
        }

        private void SwitchToOption()
        {
        }

        /// <summary>
        /// Update data asked from outside thread
        /// </summary>
        public void UpdateDataFromOutsideThread()
        {
            // Ask only to update data if the view is visible and there is no update in progress
            if (this.Visible && !_updateOutsideThread)
            {
                // BeginInvoke throws on a control without a window handle, so the request is
                // dropped until the handle exists.
                if (this.IsHandleCreated)
                {
                    // The flag is raised before queuing so later callers skip until InternalUpdate
                    // clears it.
                    _updateOutsideThread = true;
                    this.BeginInvoke(_internalDelegate);
                }
            }
        }

        /// <summary>
        /// For pinhole cameras, stores the engine's FOV as the reset target and shows the FOV
        /// controls; fish-eye hides them; other camera types leave the toolbar as it is.
        /// </summary>
        private void InitializeBaseFov()
        {
            switch (_associateViews.GetCameraType())
            {
                case M_CAMERA_TYPE.M_CAMERA_PINHOLE:
                    {
                        _renderingViewsUC.FielfOfViewControl.InitialHFov = _associateViews.GetCameraFovX();
                        _renderingViewsUC.FielfOfViewControl.InitialVFov = _associateViews.GetCameraFovY();
                        _renderingViewsUC.RenderingToolBar.ShowFovIHM();
                        break;
                    }
                case M_CAMERA_TYPE.M_CAMERA_FISH_EYE:
                    {
                        _renderingViewsUC.RenderingToolBar.HideFovIHM();
                        break;
                    }
                default: break;
            }
        }

        /// <summary>
        /// Internal update data function
        /// </summary>
        private void InternalUpdate()
        {
            // A rendering view gets full two-way sync; otherwise the form is marked as paused.
            if (_associateViews.IsRendering())
            {
                _renderingViewsUC.RenderingToolBar.SetPlaying();

                if (_renderingViewsUC.CompassControl.Visible)
                {
                    // While the user drags the compass, the trackbar value goes to the view;
                    // otherwise the view's direction, as an absolute value truncated to int, goes
                    // to the trackbar.
                    if (!_renderingViewsUC.CompassControl.CompassManipulation)
                    {
                        int coord = (int)Math.Abs(_associateViews.GetCompassDirection());
                        _renderingViewsUC.CompassControl.CompassTrackBar.Value = coord;
                    }
                    else
                    {
                        float newDir = (float)_renderingViewsUC.CompassControl.CompassTrackBar.Value;
                        _associateViews.UpdateFromCompassDirection(newDir);
                    }
                }

                if (_associateViews.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_PINHOLE)
                {
                    // Update FOV slider
                    if (_renderingViewsUC.FielfOfViewControl.ResetHFov)
                    {
                        float fov = (float)(_renderingViewsUC.FielfOfViewControl.InitialHFov);
                        _renderingViewsUC.FielfOfViewControl.ResetHFov = false;
                        _associateViews.UpdateCameraFovX(fov);
                    }
                    else if (!_renderingViewsUC.FielfOfViewControl.HFovTrackBarManipulation)
                    {
                        int fov = 0;
                        // The trackbar works in tenths of a degree, then the value is clamped to
                        // its range: a FOV of 60.57 gives 605; above Maximum it becomes Maximum.
                        fov = (int)Math.Abs(_associateViews.GetCameraFovX() * 10);
                        fov = fov > _renderingViewsUC.FielfOfViewControl.HFovTrackBar.Maximum ? _renderingViewsUC.FielfOfViewControl.HFovTrackBar.Maximum : fov < _renderingViewsUC.FielfOfViewControl.HFovTrackBar.Minimum ? _renderingViewsUC.FielfOfViewControl.HFovTrackBar.Minimum : fov;
                        _renderingViewsUC.FielfOfViewControl.HFovTrackBar.Value = fov;
                        // Integer division truncates the label to whole degrees: 605 shows "60°".
                        _renderingViewsUC.FielfOfViewControl.HFovLabel.Text = (fov / 10).ToString() + "°"; ;
                    }
                    else
                    {
                        // While the user drags, the trackbar value goes back to degrees: 605
                        // becomes 60.5.
                        float fov = _renderingViewsUC.FielfOfViewControl.HFovTrackBar.Value;
                        fov /= 10.0f;
                        _associateViews.UpdateCameraFovX(fov);
                    }

                    if (_renderingViewsUC.FielfOfViewControl.ResetVFov)
                    {
                        float fov = (float)(_renderingViewsUC.FielfOfViewControl.InitialVFov);
                        _renderingViewsUC.FielfOfViewControl.ResetVFov = false;
                        _associateViews.UpdateCameraFovY(fov);
                    }
                    else if (!_renderingViewsUC.FielfOfViewControl.VFovTrackBarManipulation)
                    {
                        int fov = 0;
                        fov = (int)Math.Abs(_associateViews.GetCameraFovY() * 10);
                        fov = fov > _renderingViewsUC.FielfOfViewControl.VFovTrackBar.Maximum ? _renderingViewsUC.FielfOfViewControl.VFovTrackBar.Maximum : fov < _renderingViewsUC.FielfOfViewControl.VFovTrackBar.Minimum ? _renderingViewsUC.FielfOfViewControl.VFovTrackBar.Minimum : fov;
                        _renderingViewsUC.FielfOfViewControl.VFovTrackBar.Value = fov;
                        _renderingViewsUC.FielfOfViewControl.VFovLabel.Text = (fov / 10).ToString() + "°"; ;
                    }
                    else
                    {
                        float fov = _renderingViewsUC.FielfOfViewControl.VFovTrackBar.Value;
                        fov /= 10.0f;
                        _associateViews.UpdateCameraFovY(fov);
                    }

                    // Manage zoom manipulations
                    if (_renderingViewsUC.FielfOfViewControl.ZoomTrackBarManipulation)
                    {
                        float xFov, yFov;
                        _renderingViewsUC.FielfOfViewControl.UpdateFovFromZoom(out xFov, out yFov);
                        _associateViews.UpdateCameraFovX(xFov);
                        _associateViews.UpdateCameraFovY(yFov);
                    }
                    else
                    {
                        _renderingViewsUC.FielfOfViewControl.UpdateZoomUI();
                    }
                } // End is camera pinhole

                // Update the exposition
                _renderingViewsUC.ExpositionUC.UpdateFromOutside(_associateViews);

                // Update the probe visibility button
                _renderingViewsUC.RenderingToolBar.SetProbeVisibilityButtonFromViewData(_associateViews.IsProbeVisible());

                // Update the denoizer button
                _renderingViewsUC.RenderingToolBar.SetDenoizerButtonEnabled(_associateViews.IsDenoizerRunning());

                // Update the fake color button
                _renderingViewsUC.RenderingToolBar.SetFakeColorButtonFromViewData(_associateViews.GetRenderingGoal());

                // Update the export event
                _renderingViewsUC.RenderingToolBar.AcquireExportEvent();

                // Update the palette
                if (EngineWrapper.OuputEventWrapper.GetInstance().IsEventTriggered(M_EVENT.M_EVENT_PROGRAM_STATE_CHANGED_PALETTE_DATASET))
                {
                    Data.ShowPaletteForm();
                }

                // Undo and redo buttons follow the view's camera-move history on each update.
                if (!_associateViews.RedoCameraMoveAvailable())
                {
                    _renderingViewsUC.RenderingToolBar.ViewMoreButton.RedoCameraMoveButton.Enabled = false;
                }
                else
                {
                    _renderingViewsUC.RenderingToolBar.ViewMoreButton.RedoCameraMoveButton.Enabled = true;
                }

                if (!_associateViews.UndoCameraMoveAvailable())
                {
                    _renderingViewsUC.RenderingToolBar.ViewMoreButton.UndoCameraMoveButton.Enabled = false;
                }
                else
                {
                    _renderingViewsUC.RenderingToolBar.ViewMoreButton.UndoCameraMoveButton.Enabled = true;
                }

                // Restores the original colour saved in the constructor once rendering resumes.
                BackColor = _defaultBackColor;
            }
            else
            {
                // A non-rendering view is shown with a tinted background and a paused toolbar.
                BackColor = Color.RosyBrown;
                _renderingViewsUC.RenderingToolBar.SetPause();
                _renderingViewsUC.RenderingToolBar.AcquireExportEvent();
            }

            // Cleared before the title is rebuilt so the next outside request can queue a new
            // update.
            _updateOutsideThread = false;
            GenerateFormTitle();
        }

        private void ChangeVisibility(object sender, EventArgs e)
        {
            // Sizes are recomputed each time the form becomes visible, since the window dimensions
            // may have changed.
            if (this.Visible)
            {
                // Compute actual size
                ComputeActualSizeFromVisible();
            }
        }

        private void PostChangeSize(object sender, EventArgs e)
        {
            // The minimum size lets the form shrink to the toolbar's height, while width stays at
            // the control width plus 3.
            this.MinimumSize = new System.Drawing.Size(_renderingViewsUC.Size.Width + 3, _renderingViewsUC.RenderingToolBar.Height);
        }

        public void SwitchRenderingViews(bool value)
        {
            // The rendering window is attached when shown and detached when hidden, so the engine
            // draws only into visible forms.
            this.Visible = value;

            if( value )
            {
                _renderingViewsUC.RenderingControl.AttachRenderingWindowToViewer();
            }
            else
            {
                _renderingViewsUC.RenderingControl.DetachRenderingWindowToViewer();
            }
        }

        public M_RENDERING_GOAL ActualRenderingType()
        {
            // Collapses each "lines" goal onto its base goal, so UGR_MAP_LINES returns UGR_MAP;
            // any other goal returns M_RENDERING_LAST.
            M_RENDERING_GOAL renderingType = _associateViews.GetRenderingGoal();
            switch (renderingType)
            {
                case M_RENDERING_GOAL.M_RENDERING_LUMINANCE_MAP:
                case M_RENDERING_GOAL.M_RENDERING_LUMINANCE_MAP_LINES:
                    renderingType = M_RENDERING_GOAL.M_RENDERING_LUMINANCE_MAP;
                    break;
                case M_RENDERING_GOAL.M_RENDERING_UGR_MAP:
                case M_RENDERING_GOAL.M_RENDERING_UGR_MAP_LINES:
                    renderingType = M_RENDERING_GOAL.M_RENDERING_UGR_MAP;
                    break;
                default: renderingType = M_RENDERING_GOAL.M_RENDERING_LAST; break;
            }
            return renderingType;
        }

        /// <summary>
        /// This is just to change a new informative palette name
        /// </summary>
        /// <param name="newName"></param>
        public void ChangeInformativePaletteName(string newName)
        {
            _renderingViewsUC.RenderingToolBar.PaletteLabelName.Text = newName;
        }

        private void SelectForm(object sender, EventArgs e)
        {
            RenderingViewForm.LastOpenForm = this;
        }

        /// <summary>
        /// Runs after closing, and acts only when the engine is started, the program is not saving,
        /// rendering or exporting, and the form is still listed.
        /// </summary>
        private void KillView(object sender, EventArgs e)
        {
            M_PROGRAM_STATE curProgramState = LanteVia.Data.EngineBridge.GetProgramState();
            EngineWrapper.ViewWrapper viewWrapper = EngineWrapper.ViewWrapper.GetInstance();

            if (Engine.GET_ENGINE_STATE() == M_IBENGINE_STATUS.M_START_ENGINE &&
                curProgramState != M_PROGRAM_STATE.M_SAVING &&
                curProgramState != M_PROGRAM_STATE.M_RENDERING &&
                curProgramState != M_PROGRAM_STATE.M_EXPORTING &&
                Data.RenderingViewFormList.Contains(this))
            {
                EngineWrapper.InputWrapper inputWrapper = EngineWrapper.InputWrapper.GetInstance();
                int oldNumCount = Data.RenderingViewFormList.Count;

                // With other views open, this view is destroyed in the engine; the last view
                // instead triggers PrepareCleanState and stays in the list.
                if (oldNumCount > 1)
                {
                    // Flag bad handling because associated view destroyed
                    if (LastOpenForm == this)
                        LastOpenForm = null;

                    // Detach rendering control
                    RenderingControl.RenderingControl.Detach();
                    // Switches input away from any view before asking the engine to destroy this
                    // one.
                    inputWrapper.PushSwitchView(-1);
                    inputWrapper.PushKillView(_id);
                    // Polls every 350 ms until the engine's view count differs from the form count
                    // taken before the request, and blocks the UI thread meanwhile.
                    while (oldNumCount == viewWrapper.GetNbView())
                    {
                        Thread.Sleep(350);
                    }

                    Data.RenderingViewFormList.Remove(this);
                }
                else
                {
                    LanteVia.Data.MainForm.PrepareCleanState(false);
                }
            }
        }

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            M_PROGRAM_STATE curProgramState = LanteVia.Data.EngineBridge.GetProgramState();

            // A confirmation is asked only when closing the last view outside saving, rendering or
            // exporting.
            if (curProgramState != M_PROGRAM_STATE.M_SAVING &&
                curProgramState != M_PROGRAM_STATE.M_RENDERING &&
                curProgramState != M_PROGRAM_STATE.M_EXPORTING && Data.RenderingViewFormList.Count == 1)
            {
                LanteVia.Tools.MultiLanguage.MultiLanguageTool langTool = LanteVia.Tools.MultiLanguage.MultiLanguageTool.GetInstance();
                Tools.Generic.YesNoPopUp askExitform = new Tools.Generic.YesNoPopUp();
                // The popup is widened by 10 before its texts are set.
                askExitform.Size = new System.Drawing.Size(askExitform.Width + 10, askExitform.Height);
                askExitform.Text = langTool.GetTranslateMsg(Properties.Resources.TL_Close);
                askExitform.Label.Text = langTool.GetTranslateMsg(Properties.Resources.TL_Last_View_To_Close);
                askExitform.YesButton.Text = langTool.GetTranslateMsg(Properties.Resources.TL_Yes);
                askExitform.NoButton.Text = langTool.GetTranslateMsg(Properties.Resources.TL_No);

                DialogResult dialog = askExitform.ShowDialog();

                if (dialog == DialogResult.No)
                {
                    // Answering No cancels the close, so FormClosed and KillView do not run.
                    e.Cancel = true;
                }
            }
            base.OnFormClosing(e);
        }

        protected override void CALROREXKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Control)
            {
                // On key release, Ctrl combinations other than Ctrl+Z and Ctrl+Y go to the global
                // shortcuts; Ctrl+Z, Ctrl+Y and unmodified keys go to the rendering control.
                if (e.KeyCode != Keys.Z && e.KeyCode != Keys.Y && ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control))
                {
                    Data.ManageGlobalKeyboardShortcutKeyUp(sender, e);
                }
                else
                {
                    // Used to specify keyboard mouvement in each rendering views
                    _renderingViewsUC.RenderingControl.SendKeyUpInformation(e);
                }
            }
        }

        protected override void CALROREXKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Control)
            {
                // On key press every Ctrl combination, Z and Y included, goes to the global
                // shortcuts; other keys go to the rendering control.
                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    Data.ManageGlobalKeyboardShortcutKeyDown(sender, e);
                }
                else
                {
                    // Used to specify keyboard mouvement in each rendering views
                    _renderingViewsUC.RenderingControl.SendKeyDownInformation(e);
                }
            }
        }
    }
};
