/*
 * Toolbar for one rendering view. Clicks and combo box changes become commands pushed to the
 * singleton InputWrapper, and view state comes back as button colours and combo selections. The
 * parent RenderingViewForm, reached through ParentForm or _parentViewsUC, supplies the compass,
 * exposition and field-of-view panels the toolbar toggles, plus the current rendering goal, probe
 * visibility and camera type. While the code itself fills or selects combo entries it raises
 * _blockChangeTechnicGoalEvent, so the change handlers do not push those programmatic selections
 * back to the engine. SetPlaying and SetPause enable or disable most controls together.
 */
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Tools.Vue;
using LanteVia.Vue.Export;
using IBRenderLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;
using LanteVia.Properties;
using System.Drawing;

namespace LanteVia.Vue.RenderingViews
{
    public partial class RenderingToolBar : UserControl, IDLSUserControlFunc
    {
        /// <summary>
        /// Owning views control, assigned through ParentViewUC after construction.
        /// SwitchFakeColorButtonClick, InitialiseDataFromRenderingGoal and ChangeRendering
        /// dereference it, so it must be set before any of them runs.
        /// </summary>
        private RenderingViewsUC _parentViewsUC;
        /// <summary>
        /// While true, ChangeRendering, ChangeCameraType and SelectComboboxViewItem do nothing. It
        /// is raised around every programmatic change to the three combo boxes and lowered
        /// afterwards.
        /// </summary>
        private bool _blockChangeTechnicGoalEvent;
        /// <summary>
        /// Off-state background, copied from _showProbeButton right after InitializeComponent and
        /// before any recolouring, so it holds the platform's untouched button colour.
        /// </summary>
        private Color _defaultColorButton;
        /// <summary>
        /// Marks a toggle that is on: an open window, visible probe, active denoizer, false colour,
        /// or an open panel.
        /// </summary>
        private Color _enableColorButton;
        /// <summary>
        /// Applied by SetPause to every control it disables. SetPlaying replaces it with the
        /// default or enabled colour again.
        /// </summary>
        private Color _unableColorButton;
        /// <summary>
        /// Re-entrancy guard for SwitchFakeColorButtonClick: a call made while one is already
        /// running returns at once without doing anything.
        /// </summary>
        private bool _lockInput;

        /// <summary>
        /// Each property below hands the owning form a designer-created control so it can read or
        /// adjust it directly.
        /// </summary>
        public Button PlayPauseButton
        {
            get { return _resumPlayRenderingButton; }
            set { _resumPlayRenderingButton = value; }
        }

        public ComboBox RenderingGoalComboBox
        {
            get { return _renderingGoalCombobox; }
            set { _renderingGoalCombobox = value; }
        }

        public ComboBox CameraTypeComboBox
        {
            get { return _cameraTypeComboBox; }
            set { _cameraTypeComboBox = value; }
        }

        public RenderingViewsUC ParentViewUC
        {
            get { return _parentViewsUC; }
            set { _parentViewsUC = value; }
        }

        public ViewMoreButton ViewMoreButton
        {
            get { return _viewsMoreButton; }
            set { _viewsMoreButton = value; }
        }

        public PaletteLabel PaletteLabelName
        {
            get { return _paletteLabel; }
            set { _paletteLabel = value; }
        }

        public ComboBox SavedViewCombobox
        {
            get { return _savedViewListComboBox; }
            set { _savedViewListComboBox = value; }
        }

        public Button FovButton
        {
            get { return _fovButton; }
            set { _fovButton = value; }
        }


        public RenderingToolBar()
        {
            // In the designer the whole body is skipped, InitializeComponent included, so the
            // design surface shows no child controls.
            if (!ApplicationTool.IsInDesignMode())
            {
                _parentViewsUC = null;



                _lockInput = false;
                InitializeComponent();

                // Must follow InitializeComponent, because it sums the widths of the children
                // created there.
                ComputeMinimumSize();

                InitializeToolTip();

                // The views menu gets this toolbar so its items can call back into it.
                _viewsMoreButton.InitialiseMoreMenuStrip(this);
                // Read before any Enable/Disable call recolours buttons, so it stays the stock
                // background.
                _defaultColorButton = _showProbeButton.BackColor;
                _enableColorButton = Color.OliveDrab;
                _unableColorButton = Color.RosyBrown;

                // The probe and indicator windows are shared through Data, so a newly built
                // toolbar matches whatever state they are already in.
                if (Data.ProbeViewForm.Visible)
                {
                    EnableShowProbeWindowsButton();
                }
                else
                {
                    DisableShowProbeWindowsButton();
                }

                if (Data.IndicatorViewForm.Visible)
                {
                    EnableIndicatorWindowsButton();
                }
                else
                {
                    DisableIndicatorWindowsButton();
                }


                // Export stays unavailable without a valid license; SetPlaying applies the same
                // rule again.
                _exportButton.Enabled = Data.ValidLicense;
            }
        }

        /// <summary>
        /// Sets tooltip timing and the translated text for each control. Timings are in
        /// milliseconds: a tip appears after 1 s, stays 5 s, and moving to another control shows
        /// its tip after 0.5 s. ShowAlways makes tips appear even when the form is inactive.
        /// </summary>
        private void InitializeToolTip()
        {
            MultiLanguageTool multiLanguageTool = MultiLanguageTool.GetInstance();

            _renderingToolTip.AutoPopDelay = 5000;
            _renderingToolTip.InitialDelay = 1000;
            _renderingToolTip.ReshowDelay = 500;
            _renderingToolTip.ShowAlways = true;

            // SetToolTip replaces any earlier text for the same control, so rerunning this method
            // after a language change does not stack entries.
            _renderingToolTip.SetToolTip(_resumPlayRenderingButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_RESUMESTOP_TOOLTIP));
            _renderingToolTip.SetToolTip(_compassViewButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_COMPASS_TOOLTIP));
            _renderingToolTip.SetToolTip(_expositionViewButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_EXPOSITION_TOOLTIP));
            _renderingToolTip.SetToolTip(_fovButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_FOVBUTTON_TOOLTIP));
            _renderingToolTip.SetToolTip(_showProbeFormButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_SHOWPROBEFORMBUTTON_TOOLTIP));
            _renderingToolTip.SetToolTip(_showProbeButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_SHOWPROBE_TOOLTIP));
            _renderingToolTip.SetToolTip(_addCameraButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_COPYVIEW_TOOLTIP));
            _renderingToolTip.SetToolTip(_exportButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_EXPORT_TOOLTIP));
            _renderingToolTip.SetToolTip(_targetCenterSceneButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_Target_Center_Scene));
            _renderingToolTip.SetToolTip(_denoizeButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_DENOIZERBUTTON_TOOLTIP));
            _renderingToolTip.SetToolTip(_savedViewListComboBox, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_SAVEDVIEWLIST_TOOLTIP));
            _renderingToolTip.SetToolTip(_indicatorButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_INDICATORBUTTON_TOOLTIP));
            _renderingToolTip.SetToolTip(_cameraTypeComboBox, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_CAMERATYPECOMBOBOX_TOOLTIP));
            _renderingToolTip.SetToolTip(_switchFakeColorButton, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_FALSECOLOR_TOOLTIP));
            _renderingToolTip.SetToolTip(_renderingGoalCombobox, multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RENDERING_TOOLBAR_GOALCOMBOBOX_TOOLTIP));
        }

        /// <summary>
        /// Language-change hook of IDLSUserControlFunc. Only the tooltips are refreshed here; the
        /// combo entries are retranslated whenever ResetCombobox rebuilds them.
        /// </summary>
        public void SpecificTranslation()
        {
            InitializeToolTip();
        }

        /// <summary>
        /// Minimum width is the sum of every child's width, hidden children included; the height
        /// stays as it is. With the designer sizes, before any scaling, that is 13 buttons × 24 +
        /// 156 + 161 + 200 + 150 = 979 pixels.
        /// </summary>
        private void ComputeMinimumSize()
        {
            Int32 _visibilityCount = 0;

            foreach (Control actCtrl in this.Controls)
            {
                _visibilityCount += actCtrl.Width;
            }

            this.MinimumSize = new Size(_visibilityCount, this.Height);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

        }


        /// <summary>
        /// Switches the view's colour mode. When the shared representation reports a false-colour
        /// goal still needing its palette, the method first has one computed: it may name a new
        /// auto palette file, push the compute command, wait for the engine's palette event, reload
        /// the palette and save the project. Only then does it push the switch.
        /// </summary>
        public void SwitchFakeColorButtonClick()
        {
            if (!_lockInput)
            {
                // The whole method runs on the calling thread, so the wait cursor stays up through
                // the palette wait below.
                Cursor.Current = Cursors.WaitCursor;
                _lockInput = true;

                BaseDataRepresentation _baseRepresentation = BaseDataRepresentation.GetInstance();
                InputWrapper _inputProgramer = InputWrapper.GetInstance();

                _parentViewsUC.RenderingControl.ParentRenderingForm.AssociateView.GetRenderingGoal();

                // The parameterless overload reads which goal still needs a palette; the call near
                // the end passes M_GOAL_UNSPECIFIED to reset it.
                M_RENDERING_GOAL _fakeColorGoal = _baseRepresentation.RequirePaletteComputing();
                String _paletteFilePath = "";



                // Only these four goals lead to palette computing; any other value goes straight
                // to the colour-mode switch.
                if (_fakeColorGoal == (M_RENDERING_GOAL.M_GOAL_INDEXED_PROBE_FALSE_COLOR) ||
                    _fakeColorGoal == (M_RENDERING_GOAL.M_GOAL_ILLUMINANCE_FALSE_COLOR) ||
                    _fakeColorGoal == (M_RENDERING_GOAL.M_GOAL_RADIANCE_ILLUMINANCE_FALSE_COLOR) ||
                    _fakeColorGoal == (M_RENDERING_GOAL.M_GOAL_LUMINANCE_FALSE_COLOR))
                {
                    OuputEventWrapper _ouputProgramer = OuputEventWrapper.GetInstance();
                    DaoManipulator _daoManip = DaoManipulator.GetInstance();

                    // An "palette-auto" palette gets a fresh file name, built from whole seconds
                    // since the Unix epoch.
                    if (_baseRepresentation.PaletteFileName() == "palette-auto")
                    {
                        // The "0" format rounds to a whole number: 12345.6 seconds gives the id
                        // "Generated-12346".
                        Double _timestamp = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                        String _id = "Generated-" + _timestamp.ToString("0");

                        // An empty directory puts the file under the working directory, as
                        // "./Generated-12346.dlsc". Otherwise a "/" is added only if missing, so
                        // both "pal" and "pal/" give "pal/Generated-12346.dlsc".
                        if (_baseRepresentation.PaletteDirectoryPath() == "")
                        {
                            _paletteFilePath = "./" + _id + ".dlsc";
                        }
                        else
                        {
                            _paletteFilePath = _baseRepresentation.PaletteDirectoryPath();
                            if (!_baseRepresentation.PaletteDirectoryPath().EndsWith("/"))
                            {
                                _paletteFilePath += "/";
                            }
                            _paletteFilePath += _id + ".dlsc";
                        }

                        // The new path is recorded on the shared representation before the compute
                        // command is pushed.
                        _baseRepresentation.PaletteFilePath(_paletteFilePath);

                        // Every open rendering view shows the new palette name, not only the one
                        // hosting this toolbar.
                        foreach (RenderingViewForm actFrm in Data.RenderingViewFormList)
                        {
                            actFrm.ChangeInformativePaletteName(_id);
                        }

                    }

                    _inputProgramer.PushAutoComputeEnergyPalette();

                    // Polls every 350 ms on the calling thread, with no limit. The method goes on
                    // only after the engine reports M_EV_PALETTE, and until then the UI gets no
                    // message processing.
                    while (!_ouputProgramer.IsEventTriggered(M_EVENT.M_EV_PALETTE))
                    {
                        Thread.Sleep(350);
                    }

                    // The reload happens after the event, so the DAO picks up the palette the
                    // engine just produced.
                    _daoManip.ReloadPalette();

                    // The palette form exists only once it has been opened, hence the null check.
                    if (Data.PaletteForm != null)
                    {
                        Data.PaletteForm.PrepareData();
                    }

                    // Clearing the requirement means the next call skips computing and only
                    // switches the colour mode.
                    _baseRepresentation.RequirePaletteComputing(M_RENDERING_GOAL.M_GOAL_UNSPECIFIED);

                    // A non-empty path means a new auto file was named, so the project is saved to
                    // keep that path.
                    if (_paletteFilePath != "")
                    {
                        Data.MainForm.SaveProject();
                    }

                }

                // Runs whether or not a palette was computed first.
                _inputProgramer.PushSwitchColorMode();

                _lockInput = false;

                Cursor.Current = Cursors.Default;

            }
        }

        /// <summary>
        /// Designer Click handler, public so the same path is available as an event handler.
        /// </summary>
        public void _switchFakeColorButtonClick(object sender, EventArgs e)
        {
            SwitchFakeColorButtonClick();
        }

        /// <summary>
        /// These four methods only recolour buttons. Data.ShowProbeForm and Data.ShowIndicatorForm
        /// open the windows, and their visibility reaches the toolbar through these calls, as in
        /// the constructor.
        /// </summary>
        public void EnableShowProbeWindowsButton()
        {
            _showProbeFormButton.BackColor = _enableColorButton;
        }

        public void DisableShowProbeWindowsButton()
        {
            _showProbeFormButton.BackColor = _defaultColorButton;
        }

        public void EnableIndicatorWindowsButton()
        {
            _indicatorButton.BackColor = _enableColorButton;
        }

        public void DisableIndicatorWindowsButton()
        {
            _indicatorButton.BackColor = _defaultColorButton;
        }

        /// <summary>
        /// Mirrors the view's probe visibility: true gives the enabled colour, false the default.
        /// </summary>
        public void SetProbeVisibilityButtonFromViewData(Boolean IsProbeVisible)
        {
            if (!IsProbeVisible)
            {
                _showProbeButton.BackColor = _defaultColorButton;
            }
            else
            {
                _showProbeButton.BackColor = _enableColorButton;
            }
        }

        /// <summary>
        /// True marks the denoizer button as on, false as off; nothing else changes.
        /// </summary>
        public void SetDenoizerButtonEnabled(Boolean IsProbeVisible)
        {
            if (!IsProbeVisible)
            {
                _denoizeButton.BackColor = _defaultColorButton;
            }
            else
            {
                _denoizeButton.BackColor = _enableColorButton;
            }
        }

        /// <summary>
        /// Only these three false-colour goals light the button. M_GOAL_INDEXED_PROBE_FALSE_COLOR,
        /// although SwitchFakeColorButtonClick handles it, falls to the default colour here.
        /// </summary>
        public void SetFakeColorButtonFromViewData(M_RENDERING_GOAL renderGoal)
        {
            switch (renderGoal)
            {
                case M_RENDERING_GOAL.M_GOAL_LUMINANCE_FALSE_COLOR:
                case M_RENDERING_GOAL.M_GOAL_ILLUMINANCE_FALSE_COLOR:
                case M_RENDERING_GOAL.M_GOAL_RADIANCE_ILLUMINANCE_FALSE_COLOR:
                    _switchFakeColorButton.BackColor = _enableColorButton;

                    break;
                default:
                    _switchFakeColorButton.BackColor = _defaultColorButton;
                    break;
            }
        }

        /// <summary>
        /// Only pushes the toggle. The button colour changes later, through
        /// SetProbeVisibilityButtonFromViewData.
        /// </summary>
        public void SwitchShowProbe()
        {
            InputWrapper.GetInstance().PushSwitchShowProbe();
        }

        private void _showProbeButtonClick(object sender, EventArgs e)
        {
            SwitchShowProbe();
        }

        /// <summary>
        /// Only pushes the toggle. The icon and the enabled state of the other controls change when
        /// SetPlaying or SetPause is called.
        /// </summary>
        public void SwitchRenderingPauseMode()
        {
            InputWrapper.GetInstance().PushSwitchPauseRendering();
        }

        private void _resumPlayRenderingButtonClick(object sender, EventArgs e)
        {
            SwitchRenderingPauseMode();
        }

        /// <summary>
        /// Bound to _addCameraButton: a view copy is pushed as a command.
        /// </summary>
        public void CopyView()
        {
            InputWrapper.GetInstance().PushCopyView();
        }

        private void _addCameraButtonClick(object sender, EventArgs e)
        {
            CopyView();
        }

        /// <summary>
        /// Reports a finished PNG export. If the engine has raised M_EV_EXPORT_PNG, a dialog shows
        /// the path held in IBRepresentedData.TemporaryExportFilePath; otherwise nothing happens.
        /// </summary>
        public void AcquireExportEvent()
        {
            if (OuputEventWrapper.GetInstance().IsEventTriggered(M_EVENT.M_EV_EXPORT_PNG))
            {
                IBRepresentedData _data = IBRepresentedData.GetInstance();

                String _exportMessage;

                ExportDoneForm _exportDoneForm = new ExportDoneForm();
                MultiLanguageTool _multiLanguageTool = MultiLanguageTool.GetInstance();

                _exportMessage = _data.TemporaryExportFilePath;

                _exportDoneForm.CloseButton.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Close);
                _exportDoneForm.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Exported_View);
                _exportDoneForm.DefaultMessageLabel.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_VIEW_EXPORT_DONE);
                _exportDoneForm.ExportedPathTextBox.Text = _exportMessage;

                // Show rather than ShowDialog, so the caller keeps running while the dialog stays
                // open. BringToFront and Focus put it above the rendering windows.
                _exportDoneForm.Show();
                _exportDoneForm.BringToFront();
                _exportDoneForm.Focus();
            }
        }

        /// <summary>
        /// Pushes the export only; completion is shown later through AcquireExportEvent.
        /// </summary>
        public void DoRenderingExport()
        {
            InputWrapper.GetInstance().PushExport();
        }

        private void _doExportButtonClick(object sender, EventArgs e)
        {
            DoRenderingExport();
        }

        /// <summary>
        /// Rebuilds the three combo lists in a fixed order that InitialiseDataFromRenderingGoal and
        /// AssignCameraType select by index. Goals are at 0 to 2 (luminance, illuminance, radiance
        /// illuminance) and camera types at 0 to 4.
        /// </summary>
        private void ResetCombobox()
        {
            MultiLanguageTool _multiLanguageTool = MultiLanguageTool.GetInstance();
            BaseDataRepresentation _baseRep = BaseDataRepresentation.GetInstance();

            _renderingGoalCombobox.Items.Clear();

            _renderingGoalCombobox.Items.Add(new ComboBoxItem<M_RENDERING_GOAL>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Luminance), M_RENDERING_GOAL.M_GOAL_LUMINANCE, Properties.Resources.TL_Luminance));
            _renderingGoalCombobox.Items.Add(new ComboBoxItem<M_RENDERING_GOAL>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Illuminance), M_RENDERING_GOAL.M_GOAL_ILLUMINANCE, Properties.Resources.TL_Illuminance));
            _renderingGoalCombobox.Items.Add(new ComboBoxItem<M_RENDERING_GOAL>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Radiance_Illuminance), M_RENDERING_GOAL.M_GOAL_RADIANCE_ILLUMINANCE, Properties.Resources.TL_Radiance_Illuminance));

            _cameraTypeComboBox.Items.Clear();

            _cameraTypeComboBox.Items.Add(new ComboBoxItem<M_CAMERA_TYPE>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Perspective), M_CAMERA_TYPE.M_CAMERA_TYPE_PERSPECTIVE, Properties.Resources.TL_Perspective));
            // Index 1, 2 and 3 all carry M_CAMERA_TYPE_FISHEYE; only the index tells plain fisheye
            // from the square-width and square-height variants.
            _cameraTypeComboBox.Items.Add(new ComboBoxItem<M_CAMERA_TYPE>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Fisheye), M_CAMERA_TYPE.M_CAMERA_TYPE_FISHEYE, Properties.Resources.TL_Fisheye));
            _cameraTypeComboBox.Items.Add(new ComboBoxItem<M_CAMERA_TYPE>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Fisheye_Square_Width), M_CAMERA_TYPE.M_CAMERA_TYPE_FISHEYE, Properties.Resources.TL_Fisheye_Square_Width));
            _cameraTypeComboBox.Items.Add(new ComboBoxItem<M_CAMERA_TYPE>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Fisheye_Square_Height), M_CAMERA_TYPE.M_CAMERA_TYPE_FISHEYE, Properties.Resources.TL_Fisheye_Square_Height));
            _cameraTypeComboBox.Items.Add(new ComboBoxItem<M_CAMERA_TYPE>(_multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Orthogonal), M_CAMERA_TYPE.M_CAMERA_TYPE_ORTHOGONAL, Properties.Resources.TL_Orthogonal));

            _savedViewListComboBox.Items.Clear();

            // Saved views are listed by name only; SelectComboboxViewItem reads the name back to
            // fetch the backup.
            foreach (String actViewName in _baseRep.GetBackupedViewData())
            {
                _savedViewListComboBox.Items.Add(actViewName);
            }

        }

        private void ResetPaletteLabel()
        {
            BaseDataRepresentation _baseRep = BaseDataRepresentation.GetInstance();
            _paletteLabel.Text = _baseRep.PaletteFileName();
        }

        /// <summary>
        /// Shows the given view name in the saved-view list. An empty name becomes the translated
        /// placeholder, added as an extra entry; SaveViewListDropDownHack removes it the next time
        /// the list opens. The flag stops the selection change from being handled as a user choice.
        /// </summary>
        public void InitializeDefaultViewName(String name)
        {
            _blockChangeTechnicGoalEvent = true;

            if (name == "")
            {
                name = MultiLanguageTool.GetInstance().GetTranslateMsg(Properties.Resources.TL_Non_Define_View);
                _savedViewListComboBox.Items.Add(name);
            }

            _savedViewListComboBox.Text = name;
            _blockChangeTechnicGoalEvent = false;
        }

        /// <summary>
        /// Rebuilds the combo lists and selects the entry for the goal, with plain and false-colour
        /// variants sharing one index, then syncs probe colour and camera type from the parent
        /// form. All of it runs under the flag, so no handler pushes these selections back.
        /// </summary>
        public void InitialiseDataFromRenderingGoal(M_RENDERING_GOAL goal)
        {
            _blockChangeTechnicGoalEvent = true;

            ResetCombobox();
            ResetPaletteLabel();

            switch (goal)
            {
                case M_RENDERING_GOAL.M_GOAL_LUMINANCE:
                case M_RENDERING_GOAL.M_GOAL_LUMINANCE_FALSE_COLOR:

                    _renderingGoalCombobox.SelectedIndex = 0;

                    _switchFakeColorButton.Visible = true;
                    _paletteLabel.Visible = true;

                    break;

                case M_RENDERING_GOAL.M_GOAL_ILLUMINANCE_FALSE_COLOR:
                case M_RENDERING_GOAL.M_GOAL_ILLUMINANCE:

                    _renderingGoalCombobox.SelectedIndex = 1;

                    _switchFakeColorButton.Visible = true;
                    _paletteLabel.Visible = true;

                    break;

                case M_RENDERING_GOAL.M_GOAL_RADIANCE_ILLUMINANCE_FALSE_COLOR:
                case M_RENDERING_GOAL.M_GOAL_RADIANCE_ILLUMINANCE:

                    _renderingGoalCombobox.SelectedIndex = 2;

                    _switchFakeColorButton.Visible = true;
                    _paletteLabel.Visible = true;

                    break;
                // An unlisted goal is appended as a fourth entry labelled with its enum name but
                // not selected. The false-colour button and palette label keep their current
                // visibility.
                default:
                    _renderingGoalCombobox.Items.Add(new ComboBoxItem<M_RENDERING_GOAL>(goal.ToString(), goal, Resources.TL_Debug));

                    break;
            }


            // The parent form must be a RenderingViewForm. Only the on state is applied here; when
            // the probe is hidden the button keeps its current colour.
            if ((_parentViewsUC.ParentForm as RenderingViewForm).IsProbeVisible)
            {
                _showProbeButton.BackColor = _enableColorButton;
            }

            AssignCameraType((_parentViewsUC.ParentForm as RenderingViewForm).CameraType);


            // Only when the palette form exists is it asked to select its tab.
            if (Data.PaletteForm != null)
            {
                Data.PaletteForm.SelectCorrectTab();
            }

            _blockChangeTechnicGoalEvent = false;
        }

        /// <summary>
        /// Maps a camera type to its combo index. Callers wrap it in the flag so ChangeCameraType
        /// does not run. For fisheye the index starts at 1, stays 1 for a square base size, becomes
        /// 2 when the window height equals the base width, and 3 when the window width equals the
        /// base height.
        /// </summary>
        private void AssignCameraType(M_CAMERA_TYPE type)
        {
            switch (type)
            {
                case M_CAMERA_TYPE.M_CAMERA_TYPE_ORTHOGONAL:
                    _cameraTypeComboBox.SelectedIndex = 4;
                    break;
                case M_CAMERA_TYPE.M_CAMERA_TYPE_FISHEYE:

                    DaoManipulator _daoManipulator = DaoManipulator.GetInstance();
                    // Example with base 1600×900: a 1600×1600 window gives index 2, a 900×900
                    // window gives 3, and any other size keeps 1.
                    Int32 _width = _daoManipulator.GetGlobalDAO().GetWindowDAO().GetWidth();
                    Int32 _height = _daoManipulator.GetGlobalDAO().GetWindowDAO().GetHeight();

                    _cameraTypeComboBox.SelectedIndex = 1;

                    if (Data.RenderingBaseWidth == Data.RenderingBaseHeight)
                    {
                        _cameraTypeComboBox.SelectedIndex = 1;
                        break;
                    }

                    if (_height == Data.RenderingBaseWidth)
                    {
                        _cameraTypeComboBox.SelectedIndex = 2;
                        break;
                    }

                    if (_width == Data.RenderingBaseHeight)
                    {
                        _cameraTypeComboBox.SelectedIndex = 3;
                        break;
                    }

                    break;
                case M_CAMERA_TYPE.M_CAMERA_TYPE_PERSPECTIVE:
                default:
                    _cameraTypeComboBox.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Selects the entry for a camera type without pushing it back to the engine.
        /// </summary>
        public void ChangeCameraTypeCB(M_CAMERA_TYPE type)
        {
            _blockChangeTechnicGoalEvent = true;
            AssignCameraType(type);
            _blockChangeTechnicGoalEvent = false;
        }

        /// <summary>
        /// Applies a goal picked in the combo. The view's current goal is read before the switch is
        /// pushed, then the toolbar is rebuilt for the new goal. If the old goal was false colour,
        /// the handler waits 1250 ms without blocking the UI and runs the false-colour switch
        /// again.
        /// </summary>
        private async void ChangeRendering(object sender, EventArgs e)
        {
            if (!_blockChangeTechnicGoalEvent)
            {
                InputWrapper _inputManip = InputWrapper.GetInstance();

                M_RENDERING_GOAL _techGoal = (_renderingGoalCombobox.SelectedItem as ComboBoxItem<M_RENDERING_GOAL>).Value;
                M_RENDERING_GOAL _oldGoal = (_parentViewsUC.ParentForm as RenderingViewForm).AssociateView.GetRenderingGoal();


                _inputManip.PushSwitchRenderingGoal(_techGoal);
                // This rebuilds the combo items from inside their own change handler; the flag
                // raised inside keeps the resulting events from recursing.
                InitialiseDataFromRenderingGoal(_techGoal);

                switch (_oldGoal)
                {
                    case M_RENDERING_GOAL.M_GOAL_ILLUMINANCE_FALSE_COLOR:
                    case M_RENDERING_GOAL.M_GOAL_LUMINANCE_FALSE_COLOR:
                    case M_RENDERING_GOAL.M_GOAL_RADIANCE_ILLUMINANCE_FALSE_COLOR:
                        await Task.Delay(1250);
                        SwitchFakeColorButtonClick();
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Applies a camera type picked in the combo. Square fisheye (index 2 or 3) and a reset to
        /// base proportions need a window resize, and so an engine restart that closes every
        /// rendering view. Otherwise only the camera type is pushed. Window sizes are read first,
        /// so an unchanged size is passed on when no resize is chosen.
        /// </summary>
        private void ChangeCameraType(object sender, EventArgs e)
        {
            if (!_blockChangeTechnicGoalEvent)
            {
                MultiLanguageTool _multiLanguageTool = MultiLanguageTool.GetInstance();
                DaoManipulator _daoManipulator = DaoManipulator.GetInstance();
                InputWrapper _inputManip = InputWrapper.GetInstance();

                M_CAMERA_TYPE _camType = (_cameraTypeComboBox.SelectedItem as ComboBoxItem<M_CAMERA_TYPE>).Value;
                Boolean _doRestart = false;

                // The colour resolution is read only to be passed back unchanged with the new
                // window size.
                Int32 _colorRes = _daoManipulator.GetGlobalDAO().GetWindowDAO().GetColorResolution();
                Int32 _width = _daoManipulator.GetGlobalDAO().GetWindowDAO().GetWidth();
                Int32 _height = _daoManipulator.GetGlobalDAO().GetWindowDAO().GetHeight();

                // With a square base resolution, the two square-fisheye entries (index 2 and 3)
                // mean the same as plain fisheye, so the selection is forced back to index 1.
                // Setting SelectedIndex here raises SelectedIndexChanged again; that nested call
                // runs with index 1, and this one stops.
                if (Data.RenderingBaseWidth == Data.RenderingBaseHeight)
                {
                    if (_cameraTypeComboBox.SelectedIndex == 2 || _cameraTypeComboBox.SelectedIndex == 3)
                    {
                        _cameraTypeComboBox.SelectedIndex = 1;
                        return;
                    }
                }

                if (_cameraTypeComboBox.SelectedIndex == 2)
                {
                    // Confirmation is asked only when several views are open, because the restart
                    // closes all of them. With a single view the restart goes ahead without a
                    // question.
                    if (Data.RenderingViewFormList.Count > 1)
                    {
                        YesNoPopUp _windowParameterSizeAskForm = new YesNoPopUp();

                        _windowParameterSizeAskForm.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Close);
                        _windowParameterSizeAskForm.Label.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_MANY_VIEW_CAMERA_FISHEYE)
                            + "\n\n" + _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_DoYouWishToContinue);
                        _windowParameterSizeAskForm.YesButton.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Yes);
                        _windowParameterSizeAskForm.NoButton.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_No);

                        // Answering No leaves _doRestart false, so the else branch still pushes
                        // the camera type with the current window size.
                        if (_windowParameterSizeAskForm.ShowDialog() == DialogResult.Yes)
                        {
                            _doRestart = true;
                        }
                    }
                    else
                    {
                        _doRestart = true;
                    }

                    if (_doRestart)
                    {
                        // Square of the base width: a 1600×900 base gives 1600×1600.
                        _width = Data.RenderingBaseWidth;
                        _height = Data.RenderingBaseWidth;
                    }

                }
                else if (_cameraTypeComboBox.SelectedIndex == 3)
                {
                    if (Data.RenderingViewFormList.Count > 1)
                    {
                        YesNoPopUp _windowParameterSizeAskForm = new YesNoPopUp();

                        _windowParameterSizeAskForm.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Close);
                        _windowParameterSizeAskForm.Label.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_MANY_VIEW_CAMERA_FISHEYE)
                            + "\n\n" + _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_DoYouWishToContinue);
                        _windowParameterSizeAskForm.YesButton.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Yes);
                        _windowParameterSizeAskForm.NoButton.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_No);

                        if (_windowParameterSizeAskForm.ShowDialog() == DialogResult.Yes)
                        {
                            _doRestart = true;
                        }
                    }
                    else
                    {
                        _doRestart = true;
                    }

                    if (_doRestart)
                    {
                        // Square of the base height: a 1600×900 base gives 900×900.
                        _width = Data.RenderingBaseHeight;
                        _height = Data.RenderingBaseHeight;
                    }

                }
                else if ((_width != Data.RenderingBaseWidth) || (_height != Data.RenderingBaseHeight))
                {
                    YesNoPopUp _windowParameterSizeAskForm = new YesNoPopUp();

                    _windowParameterSizeAskForm.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Close);
                    _windowParameterSizeAskForm.Label.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_RESET_RENDERING_PROPORTION)
                        + "\n\n" + _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_DoYouWishToResetWindowsProportion);
                    _windowParameterSizeAskForm.YesButton.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_Yes);
                    _windowParameterSizeAskForm.NoButton.Text = _multiLanguageTool.GetTranslateMsg(Properties.Resources.TL_No);

                    if (_windowParameterSizeAskForm.ShowDialog() == DialogResult.Yes)
                    {
                        _doRestart = true;

                        _width = Data.RenderingBaseWidth;
                        _height = Data.RenderingBaseHeight;
                    }
                }

                if (_doRestart)
                {
                    // The count is taken before the forms are closed, because the loop below
                    // indexes the list by it.
                    Int32 Counter = Data.RenderingViewFormList.Count;

                    // The order is window size, camera type, local combo and FOV sync, then
                    // restart.
                    _inputManip.PushWindowsModification(_width, _height, _colorRes);
                    _inputManip.PushChangeCameraType(_camType);
                    ChangeCameraTypeCB(_camType);

                    UpdateFovIHM(_camType);

                    _inputManip.PushEngineRestartFromParameter();

                    Data.CompleteEngineStopAsked = false;

                    while (Data.EnginePaused) ;
                    // Blocks the UI thread until the engine is no longer paused and the bridge
                    // reports the reload.
                    EngineBridge.GetInstance().WaitReload();

                    // Goes from last to first, detaching each rendering control before closing its
                    // form. This can include the view hosting this toolbar; the list is cleared
                    // afterwards.
                    while (--Counter >= 0)
                    {
                        Data.RenderingViewFormList[Counter].RenderingControl.RenderingControl.Detach();
                        Data.RenderingViewFormList[Counter].Close();
                    }

                    Data.RenderingViewFormList.Clear();
                }
                else
                {
                    _inputManip.PushChangeCameraType(_camType);
                    ChangeCameraTypeCB(_camType);
                    UpdateFovIHM(_camType);
                }



            }
        }

        /// <summary>
        /// Toggles the compass panel and lets the form recompute its size. The button colour is
        /// updated only by ComputeCompassButtonColor, which SetPlaying calls.
        /// </summary>
        private void _compassViewButtonClick(object sender, EventArgs e)
        {
            RenderingViewForm actRenderingForm = this.ParentForm as RenderingViewForm;
            Boolean actVisibility = !actRenderingForm.RenderingControl.CompassControl.Visible;

            actRenderingForm.RenderingControl.CompassControl.Visible = actVisibility;
            actRenderingForm.ComputeActualSizeFromVisible();
        }

        /// <summary>
        /// Same toggle pattern for the exposition panel; its colour comes from
        /// ComputeExpositionButtonColor.
        /// </summary>
        private void _expositionViewButtonClick(object sender, EventArgs e)
        {
            RenderingViewForm actRenderingForm = this.ParentForm as RenderingViewForm;

            Boolean actVisibility = !actRenderingForm.RenderingControl.ExpositionUC.Visible;

            actRenderingForm.RenderingControl.ExpositionUC.Visible = actVisibility;
            actRenderingForm.ComputeActualSizeFromVisible();
        }

        /// <summary>
        /// Hides the FOV button. If the FOV panel is open, it is closed through the same click
        /// handler, so the form also recomputes its size; then the button colour is refreshed.
        /// </summary>
        public void HideFovIHM()
        {
            RenderingViewForm actRenderingForm = this.ParentForm as RenderingViewForm;

            _fovButton.Visible = false;

            if (actRenderingForm.RenderingControl.FielfOfViewControl.Visible)
            {
                _fovButtonClick(null, null);
            }
            ComputeFovButtonColor();
        }

        /// <summary>
        /// Only makes the button visible again; whether the FOV panel is open stays unchanged.
        /// </summary>
        public void ShowFovIHM()
        {
            RenderingViewForm actRenderingForm = this.ParentForm as RenderingViewForm;
            _fovButton.Visible = true;
            ComputeFovButtonColor();
        }

        /// <summary>
        /// Only the perspective camera offers FOV controls; every other type hides them.
        /// </summary>
        public void UpdateFovIHM(M_CAMERA_TYPE camType)
        {


            if (camType == M_CAMERA_TYPE.M_CAMERA_TYPE_PERSPECTIVE)
            {
                ShowFovIHM();
            }
            else
            {
                HideFovIHM();
            }
        }

        /// <summary>
        /// Toggles the FOV panel and has the form resize. Both the FOV button and HideFovIHM come
        /// through here.
        /// </summary>
        private void _fovButtonClick(object sender, EventArgs e)
        {
            RenderingViewForm actRenderingForm = this.ParentForm as RenderingViewForm;

            Boolean actVisibility = !actRenderingForm.RenderingControl.FielfOfViewControl.Visible;

            actRenderingForm.RenderingControl.FielfOfViewControl.Visible = actVisibility;
            actRenderingForm.ComputeActualSizeFromVisible();
        }

        /// <summary>
        /// These three helpers colour a button from the visibility of its panel: the enabled colour
        /// when shown, the default when hidden.
        /// </summary>
        private void ComputeCompassButtonColor()
        {
            if (!(this.ParentForm as RenderingViewForm).RenderingControl.CompassControl.Visible)
            {
                _compassViewButton.BackColor = _defaultColorButton;
            }
            else
            {
                _compassViewButton.BackColor = _enableColorButton;
            }
        }

        public void ComputeExpositionButtonColor()
        {
            if (!(this.ParentForm as RenderingViewForm).RenderingControl.ExpositionUC.Visible)
            {
                _expositionViewButton.BackColor = _defaultColorButton;
            }
            else
            {
                _expositionViewButton.BackColor = _enableColorButton;
            }
        }

        private void ComputeFovButtonColor()
        {
            if (!(this.ParentForm as RenderingViewForm).RenderingControl.FielfOfViewControl.Visible)
            {
                _fovButton.BackColor = _defaultColorButton;
            }
            else
            {
                _fovButton.BackColor = _enableColorButton;
            }
        }

        /// <summary>
        /// Enables every rendering control and restores the button colours, with panel-toggle
        /// buttons coloured from their panel's visibility. The play/pause button shows the pause
        /// icon while rendering runs.
        /// </summary>
        public void SetPlaying()
        {
            RenderingViewForm actRenderingForm = this.ParentForm as RenderingViewForm;

            actRenderingForm.RenderingControl.CompassControl.Enabled = true;
            actRenderingForm.RenderingControl.ExpositionUC.Enabled = true;
            actRenderingForm.RenderingControl.FielfOfViewControl.Enabled = true;

            _resumPlayRenderingButton.BackgroundImage = Properties.Resources.pause;

            _compassViewButton.Enabled = true;
            ComputeCompassButtonColor();

            _expositionViewButton.Enabled = true;
            ComputeExpositionButtonColor();

            _fovButton.Enabled = true;
            ComputeFovButtonColor();

            _switchFakeColorButton.Enabled = true;

            _showProbeButton.Enabled = true;

            // Export visibility follows the license.
            _exportButton.Enabled = Data.ValidLicense;
            _exportButton.Visible = Data.ValidLicense;

            _renderingGoalCombobox.Enabled = true;
            _renderingGoalCombobox.BackColor = Color.White;

            _cameraTypeComboBox.Enabled = true;
            _cameraTypeComboBox.BackColor = Color.White;

            _savedViewListComboBox.Enabled = true;
            _savedViewListComboBox.BackColor = Color.White;

            _denoizeButton.Enabled = true;
            _denoizeButton.BackColor = _defaultColorButton;

            _targetCenterSceneButton.Enabled = true;
            _targetCenterSceneButton.BackColor = _defaultColorButton;

            _exportButton.Enabled = true;
            _exportButton.BackColor = _defaultColorButton;

            _viewsMoreButton.Enabled = true;
            _viewsMoreButton.BackColor = _defaultColorButton;
        }



        /// <summary>
        /// Disables the panels and most toolbar controls, marking each with the unable colour, and
        /// shows the play icon. The export, add-camera, probe-window and indicator buttons are left
        /// as they are.
        /// </summary>
        public void SetPause()
        {
            RenderingViewForm actRenderingForm = this.ParentForm as RenderingViewForm;

            actRenderingForm.RenderingControl.CompassControl.Enabled = false;
            actRenderingForm.RenderingControl.ExpositionUC.Enabled = false;
            actRenderingForm.RenderingControl.FielfOfViewControl.Enabled = false;

            _resumPlayRenderingButton.BackgroundImage = Properties.Resources.play;

            _compassViewButton.Enabled = false;
            _compassViewButton.BackColor = _unableColorButton;

            _expositionViewButton.Enabled = false;
            _expositionViewButton.BackColor = _unableColorButton;

            _fovButton.Enabled = false;
            _fovButton.BackColor = _unableColorButton;

            _switchFakeColorButton.Enabled = false;
            _switchFakeColorButton.BackColor = _unableColorButton;

            _showProbeButton.Enabled = false;
            _showProbeButton.BackColor = _unableColorButton;

            _renderingGoalCombobox.Enabled = false;
            _renderingGoalCombobox.BackColor = _unableColorButton;

            _cameraTypeComboBox.Enabled = false;
            _cameraTypeComboBox.BackColor = _unableColorButton;

            _savedViewListComboBox.Enabled = false;
            _savedViewListComboBox.BackColor = _unableColorButton;

            _denoizeButton.Enabled = false;
            _denoizeButton.BackColor = _unableColorButton;

            _targetCenterSceneButton.Enabled = false;
            _targetCenterSceneButton.BackColor = _unableColorButton;

            _viewsMoreButton.Enabled = false;
            _viewsMoreButton.BackColor = _unableColorButton;
        }

        /// <summary>
        /// Pushes the centre-on-scene command; no local state changes.
        /// </summary>
        public void TargetCenterScene()
        {
            InputWrapper.GetInstance().PushTargetCenterScene();
        }

        private void _targetCenterSceneButtonClick(object sender, EventArgs e)
        {
            TargetCenterScene();
        }

        private void _addViewButtonClick(object sender, EventArgs e)
        {
        }

        private void ChangeSelectedView(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// GrowProbe and ShrinkProbe each push one probe-size command to the engine.
        /// </summary>
        public void GrowProbe()
        {
            InputWrapper.GetInstance().PushGrowProbe();
        }

        public void ShrinkProbe()
        {
            InputWrapper.GetInstance().PushShrinkProbe();
        }

        /// <summary>
        /// Restores a backed-up view picked from the list. Nothing happens during programmatic
        /// changes, while the views menu reports the combo locked, or when no item is selected
        /// (index -1). Otherwise the backup is fetched by name, the reset is pushed, and the camera
        /// combo is synced from the backup's camera type.
        /// </summary>
        private void SelectComboboxViewItem(object sender, EventArgs e)
        {
            if (!_blockChangeTechnicGoalEvent)
            {
                if (!_viewsMoreButton.IsComboboxLocked)
                {
                    // ChangeCameraTypeCB below raises and clears the same flag itself; the reset
                    // at the end covers the case where no item was selected.
                    _blockChangeTechnicGoalEvent = true;

                    InputWrapper _inputProgrammer = InputWrapper.GetInstance();

                    if (_savedViewListComboBox.SelectedIndex >= 0)
                    {
                        IBRepresentedData _dataLib = IBRepresentedData.GetInstance();
                        String actViewName = _savedViewListComboBox.Items[_savedViewListComboBox.SelectedIndex] as String;

                        IBCameraDataBackupDAO _dao = _dataLib.GetNamedBackedView(actViewName);

                        _inputProgrammer.PushResetToBackupedView(actViewName);

                        ChangeCameraTypeCB(_dao.CameraType);
                    }

                    _blockChangeTechnicGoalEvent = false;
                }
            }
        }

        /// <summary>
        /// Removes the translated placeholder added by InitializeDefaultViewName as soon as the
        /// list opens, so it cannot be picked as a saved view.
        /// </summary>
        private void SaveViewListDropDownHack(object sender, EventArgs e)
        {
            String _nonDefineViewTranslation = MultiLanguageTool.GetInstance().GetTranslateMsg(Properties.Resources.TL_Non_Define_View);
            if (_savedViewListComboBox.Items.Contains(_nonDefineViewTranslation))
            {
                _savedViewListComboBox.Items.Remove(_nonDefineViewTranslation);
            }
        }

        /// <summary>
        /// The probe and indicator windows are shared across views, so opening them goes through
        /// Data.
        /// </summary>
        private void ShowProbeForm(object sender, EventArgs e)
        {
            Data.ShowProbeForm();
        }




        private void ShowIndicatorForm(object sender, EventArgs e)
        {
            Data.ShowIndicatorForm();
        }





        /// <summary>
        /// Pushes the denoizer toggle; the button colour follows through SetDenoizerButtonEnabled.
        /// </summary>
        public void SwitchDenoizerComputing()
        {
            EngineWrapper.InputWrapper.GetInstance().PushSwitchDenoizerComputing();
        }

        private void SwitchDenoizer(object sender, EventArgs e)
        {
            SwitchDenoizerComputing();
        }



    }
}
