/*
 * Implements the probe toolbar: it builds its controls, fills the grid-type, grid-offset,
 * grid-direction and color-mode combo boxes from the user configuration with translated captions,
 * and turns clicks and selection changes into requests on the InputWrapper singleton. The
 * selection actions (select all, invert, delete, export) read and change the rows of the grid view
 * reached through Data.ProbeViewForm. Configuration changes are written back through
 * Data.AdvanceUserConfig and saved with Data.SaveOptionnalConfiguration, after which the
 * multiple-probe settings are pushed again. SpecificTranslation has to run after construction,
 * since it is what fills the combo boxes and loads the initial probe size.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue;
using System.Configuration;
using LanteVia.Tools.Generic;
using LanteVia.Vue.Export;
using LanteVia.Tools.Vue;
using LanteVia.CustomConfiguration;
using System.Windows.Forms.VisualStyles;

namespace LanteVia.Vue.ProbeView
{
    public class ProbeViewToolBar : UserControl, IDLSUserControlFunc
    {
        /// <summary>
        /// Set once SpecificTranslation has run, so later translation passes do not reload the
        /// probe size over what the user typed.
        /// </summary>
        private volatile bool _computedCulture;
        /// <summary>
        /// Re-entrancy flag: while true, ProbeChangeSizeApplyConfiguration ignores TextChanged, so
        /// programmatic writes to the size box do not push a second size.
        /// </summary>
        private volatile bool _saveConfigOnTheWay;

        public ProbeViewToolBar()
        {
            // In the designer the controls are never created and every control field stays null;
            // at run time InitializeComponent builds and wires them.
            if (!ApplicationTool.IsInDesignMode())
            {
                _computedCulture = false;
                InitializeComponent();
            }
        }

        #region initForm
        /// <summary>
        /// Rebuilds tooltips and all combo-box contents in the current language. It runs on every
        /// SpecificTranslation call, so each run clears and refills the lists and resets their
        /// selections from the configuration. Setting SelectedIndex here fires the
        /// SelectedIndexChanged handlers, which save the configuration and push settings to the
        /// engine.
        /// </summary>
        private void InitializeToolTip()
        {
            MultiLanguageTool mt = MultiLanguageTool.GetInstance();

            // Delays in milliseconds: a tooltip appears after 1 s, stays 5 s, and switches between
            // controls after 0.5 s.
            _probeToolTip.AutoPopDelay = 5000;
            _probeToolTip.InitialDelay = 1000;
            _probeToolTip.ReshowDelay = 500;
            _probeToolTip.ShowAlways = true;

            _probeToolTip.SetToolTip(_clearProbeButton, mt.GetTranslateMsg(Properties.Resources.TL_PROBE_TOOLBAR_SELECTALL));
            _probeToolTip.SetToolTip(_invertSelection, mt.GetTranslateMsg(Properties.Resources.TL_INVERSE_SELECTION_BUTTON));
            _probeToolTip.SetToolTip(_deleteButton, mt.GetTranslateMsg(Properties.Resources.TL_PROBE_TOOLBAR_DELETESELECTED));
            _probeToolTip.SetToolTip(_importButton, mt.GetTranslateMsg(Properties.Resources.TL_PROBE_TOOLBAR_IMPORT));
            _probeToolTip.SetToolTip(_exportButton, mt.GetTranslateMsg(Properties.Resources.TL_PROBE_TOOLBAR_EXPORT));
            _probeToolTip.SetToolTip(_probeSizeNumericUpDown, mt.GetTranslateMsg(Properties.Resources.TL_PROBE_TOOLBAR_SIZE));
            _probeToolTip.SetToolTip(_growProbeButton, mt.GetTranslateMsg(Properties.Resources.TL_PROBE_TOOLBAR_GROWPROBE));
            _probeToolTip.SetToolTip(_shrinkProbeButton, mt.GetTranslateMsg(Properties.Resources.TL_PROBE_TOOLBAR_SHRINKPROBE));

            _probeToolTip.SetToolTip(_singleProbeSelectRButton, mt.GetTranslateMsg(Properties.Resources.TL_ADDSINGLEPROBE_TOOLTIP));
            _probeToolTip.SetToolTip(_multiProbeSelectRButton, mt.GetTranslateMsg(Properties.Resources.TL_ADDMULTIPLEPROBE_TOOLTIP));
            _probeToolTip.SetToolTip(_multiProbeComboBox, mt.GetTranslateMsg(Properties.Resources.TL_ADDMULTIPLEPROBECB_TOOLTIP));

            //populate combobox
            _multiProbeComboBox.Items.Clear();
           
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_SPARSE), M_PROBE_GENERATION_GRID.GRID_GEN_SPARSE, Properties.Resources.TL_PROBEGEN_SPARSE));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_SIMPLE), M_PROBE_GENERATION_GRID.GRID_GEN_SIMPLE, Properties.Resources.TL_PROBEGEN_SIMPLE));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_DETAILED), M_PROBE_GENERATION_GRID.GRID_GEN_DETAILED, Properties.Resources.TL_PROBEGEN_DETAILED));

            // The list is cleared again and refilled with seven entries; their order (SPARSE,
            // SIMPLE, DETAILED, 50CM, 25CM, 20CM, EN17037) fixes the indices chosen in the switch
            // below.
            _multiProbeComboBox.Items.Clear();
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_10M_GRID), M_PROBE_GENERATION_GRID.GRID_GEN_SPARSE, Properties.Resources.TL_PROBEGEN_10M_GRID));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_4M_GRID), M_PROBE_GENERATION_GRID.GRID_GEN_SIMPLE, Properties.Resources.TL_PROBEGEN_4M_GRID));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_1M_GRID), M_PROBE_GENERATION_GRID.GRID_GEN_DETAILED, Properties.Resources.TL_PROBEGEN_1M_GRID));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_50CM_GRID), M_PROBE_GENERATION_GRID.GRID_GEN_50CM, Properties.Resources.TL_PROBEGEN_50CM_GRID));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_25CM_GRID), M_PROBE_GENERATION_GRID.GRID_GEN_25CM, Properties.Resources.TL_PROBEGEN_25CM_GRID));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_20CM_GRID), M_PROBE_GENERATION_GRID.GRID_GEN_20CM, Properties.Resources.TL_PROBEGEN_20CM_GRID));
            _multiProbeComboBox.Items.Add(new ComboBoxItem<M_PROBE_GENERATION_GRID>(mt.GetTranslateMsg(Properties.Resources.TL_PROBEGEN_EN17037), M_PROBE_GENERATION_GRID.GRID_GEN_EN17037, Properties.Resources.TL_PROBEGEN_EN17037));
            // Index 3 is the GRID_GEN_50CM entry; it stays in force for GRID_GEN_75CM, which has
            // no entry, and for any unlisted value. Example: a saved GRID_GEN_25CM gives index 4,
            // a saved GRID_GEN_75CM gives 3.
            int defaultSelectedIndex = 3;
            switch (Data.AdvanceUserConfig.UserConfiguration.ProbeGridType)
            {
                case M_PROBE_GENERATION_GRID.GRID_GEN_SPARSE:
                    defaultSelectedIndex = 0;
                    break;
                case M_PROBE_GENERATION_GRID.GRID_GEN_SIMPLE:
                    defaultSelectedIndex = 1;
                    break;
                case M_PROBE_GENERATION_GRID.GRID_GEN_DETAILED:
                    defaultSelectedIndex = 2;
                    break;
                case M_PROBE_GENERATION_GRID.GRID_GEN_50CM:
                    defaultSelectedIndex = 3;
                    break;
                case M_PROBE_GENERATION_GRID.GRID_GEN_20CM:
                    defaultSelectedIndex = 5;
                    break;
                case M_PROBE_GENERATION_GRID.GRID_GEN_EN17037:
                    defaultSelectedIndex = 6;
                    break;
                case M_PROBE_GENERATION_GRID.GRID_GEN_25CM:
                    defaultSelectedIndex = 4;
                    break;
                case M_PROBE_GENERATION_GRID.GRID_GEN_75CM:
                    break;
                default:
                    break;
            }
            // Selecting an entry fires _multiProbeComboBox_SelectedIndexChanged, which writes the
            // grid type to the engine utilities and to the saved configuration.
            _multiProbeComboBox.SelectedIndex = defaultSelectedIndex;

            _gridDirComboBox.Items.Clear();
            _gridDirComboBox.Items.Add(new ComboBoxItem<M_PROBE_DIR>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_DIR_LOOKTOBOTTOM), M_PROBE_DIR.GRID_GEN_BOTTOM, Properties.Resources.TL_PROBE_DIR_LOOKTOBOTTOM));
            _gridDirComboBox.Items.Add(new ComboBoxItem<M_PROBE_DIR>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_DIR_LOOKTOTOP), M_PROBE_DIR.GRID_GEN_TOP, Properties.Resources.TL_PROBE_DIR_LOOKTOTOP));
            _gridDirComboBox.Items.Add(new ComboBoxItem<M_PROBE_DIR>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_DIR_SMALLSIZE_LR), M_PROBE_DIR.GRID_GEN_SMALLSIZE_LR, Properties.Resources.TL_PROBE_DIR_SMALLSIZE_LR));
            _gridDirComboBox.Items.Add(new ComboBoxItem<M_PROBE_DIR>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_DIR_BIGSIZE_LR), M_PROBE_DIR.GRID_GEN_BIGSIZE_LR, Properties.Resources.TL_PROBE_DIR_BIGSIZE_LR));
            _gridDirComboBox.Items.Add(new ComboBoxItem<M_PROBE_DIR>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_DIR_FOURDIR), M_PROBE_DIR.GRID_GEN_FOUR_DIR, Properties.Resources.TL_PROBE_DIR_FOURDIR));
            // The enum value is used directly as the index, so M_PROBE_DIR values must run 0 to 4
            // in the order of the five items above; any other value makes this assignment throw.
            _gridDirComboBox.SelectedIndex = (int)(Data.AdvanceUserConfig.UserConfiguration.ProbeGridDirection);

            _probeColorMode.Items.Clear();
            _probeColorMode.Items.Add(new ComboBoxItem<M_PROBE_COLOR_SOURCE>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_COLOR_SELF), M_PROBE_COLOR_SOURCE.REPRESENTATION_SELF, Properties.Resources.TL_PROBE_COLOR_SELF));
            _probeColorMode.Items.Add(new ComboBoxItem<M_PROBE_COLOR_SOURCE>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_COLOR_PALETTELUMINANCE), M_PROBE_COLOR_SOURCE.PALETTE_LUMINANCE, Properties.Resources.TL_PROBE_COLOR_PALETTELUMINANCE));
            _probeColorMode.Items.Add(new ComboBoxItem<M_PROBE_COLOR_SOURCE>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_COLOR_PALETTEILLUMINANCE), M_PROBE_COLOR_SOURCE.PALETTE_ILLUMINANCE, Properties.Resources.TL_PROBE_COLOR_PALETTEILLUMINANCE));
            _probeColorMode.Items.Add(new ComboBoxItem<M_PROBE_COLOR_SOURCE>(mt.GetTranslateMsg(Properties.Resources.TL_PROBE_COLOR_STABILITY), M_PROBE_COLOR_SOURCE.PALETTE_STABILITY, Properties.Resources.TL_PROBE_COLOR_STABILITY));

            // Enabled here because the designer leaves it disabled; selecting index 0 fires
            // _probeColorMode_SelectedIndexChanged and pushes the REPRESENTATION_SELF mode.
            _probeColorMode.SelectedIndex = 0;
            _probeColorMode.Enabled = true;

            // The offset list is rebuilt last, with the same translations, and its saved selection
            // restored.
            UpdateGridOffset();
        }
        #endregion

        #region public Method

        /// <summary>
        /// Returns the probe-size TextBox itself; assigning replaces only the field, and the event
        /// handlers stay on the box created in InitializeComponent.
        /// </summary>
        public TextBox CALROREXProbeNumericUpDown
        {
            get { return _probeSizeNumericUpDown; }
            set { _probeSizeNumericUpDown = value; }
        }

        /// <summary>
        /// Refills the offset list from the configuration's OffsetArray in array order and appends
        /// one extra entry with value -1 that acts as the add-offset command;
        /// _gridOffsetComboBox_SelectedIndexChanged treats the last index as that command.
        /// </summary>
        public void UpdateGridOffset()
        {
            MultiLanguageTool mt = MultiLanguageTool.GetInstance();
            _gridOffsetComboBox.Items.Clear();
            foreach (var offsetSection in Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration.OffsetArray)
            {
                ComboBoxItem<float> item = new ComboBoxItem<float>(mt.GetTranslateMsg(offsetSection.Caption), offsetSection.OffsetValue, offsetSection.Caption);
                _gridOffsetComboBox.Items.Add(item);
            }
            _gridOffsetComboBox.Items.Add(new ComboBoxItem<float>(mt.GetTranslateMsg(Properties.Resources.TL_AddProbeGridOffset), -1.0f, Properties.Resources.TL_AddProbeGridOffset));
            // Restoring the saved index fires the SelectedIndexChanged handler; if that index
            // points at the trailing add entry, the offset pop-up opens.
            _gridOffsetComboBox.SelectedIndex = Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration.SelectedIndex;
        }
        #endregion
        #region IDLSUserControlFunc membres
        #region IDLSUserFunction implementation
        /// <summary>
        /// Language-dependent setup: the first call loads the reference probe size from the
        /// application configuration file, and every call rebuilds tooltips and combo boxes through
        /// InitializeToolTip.
        /// </summary>
        public void SpecificTranslation()
        {
            //this must be done only one time otherwise it will erase all changes made by the user
            if (!_computedCulture)
            {
                var confMap = new ExeConfigurationFileMap { ExeConfigFilename = Data.APP_CONFIG_PATH };
                var config = ConfigurationManager.OpenMappedExeConfiguration(confMap, ConfigurationUserLevel.None);
                // The stored value is parsed with the invariant culture, so the file holds a dot
                // separator whatever the user's locale; a missing key or an unparsable value
                // throws, and nothing here catches it.
                float probe_size_ref = float.Parse(config.AppSettings.Settings[Properties.Resources.CONFIG_PROBE_SIZE].Value, System.Globalization.CultureInfo.InvariantCulture);

                // The flag makes the TextChanged handler skip this write; the text is formatted
                // with the current culture, e.g. 0.5 becomes "0,5" under a comma locale.
                _saveConfigOnTheWay = true;
                _probeSizeNumericUpDown.Text = probe_size_ref.ToString();
                _saveConfigOnTheWay = false;
            }

            InitializeToolTip();
            // Set after InitializeToolTip so the size is loaded on the first pass only.
            _computedCulture = true;
        }

        #endregion
        #endregion

        private void _clearProbeButtonClick(object sender, EventArgs e)
        {
            InputWrapper input = InputWrapper.GetInstance();
            input.PushClearProbe();
        }

        /// <summary>
        /// Marks every row of the probe grid as selected; InitializeComponent wires the clear
        /// button to this handler.
        /// </summary>
        private void _selectAllClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow a in Data.ProbeViewForm.Uc.ProbeDataGridView.View.Rows)
            {
                a.Selected = true;
            }
        }

        /// <summary>
        /// Attached to the size box's Leave event: parses the text with the current culture and,
        /// when it parses, sets the size on the probe engine wrapper and requests a recompute. Text
        /// that does not parse is ignored and the previous size stays.
        /// </summary>
        private void ProbeChangeSize(object sender, System.EventArgs e)
        {
            InputWrapper inp = InputWrapper.GetInstance();

            float value = 0.0f;
            if (float.TryParse(_probeSizeNumericUpDown.Text, out value))
            {
                Data.ProbeEngineWrapper.SetProbeSize(value);
                inp.PushRecomputeProbeSize(value);
            }
        }

        /// <summary>
        /// Attached to TextChanged, so it runs on each keystroke; the _saveConfigOnTheWay flag
        /// blocks re-entry and the programmatic write in SpecificTranslation.
        /// </summary>
        private void ProbeChangeSizeApplyConfiguration(object sender, System.EventArgs e)
        {
            if (!_saveConfigOnTheWay)
            {
                _saveConfigOnTheWay = true;
                float value = 0.0f;

                string localeSep;
                string localeUnfriendlySep;
                localeSep = System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
                // Whichever of "," and "." is not the UI culture's separator is rewritten to it,
                // so both are accepted. Example: with separator "," the input "0.25" becomes
                // "0,25" and parses as 0.25; with "." the input "1,5" becomes "1.5".
                localeUnfriendlySep = localeSep == "," ? "." : ",";
                
                // Text that does not parse, such as an empty box, is skipped without changing the
                // size.
                if (float.TryParse(_probeSizeNumericUpDown.Text.Replace(localeUnfriendlySep, localeSep), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentUICulture, out value))
                {
                    InputWrapper inp = InputWrapper.GetInstance();

                    Data.ProbeEngineWrapper.SetProbeSize(value);
                    inp.PushRecomputeProbeSize(value);
                }
                // Cleared after both outcomes so the next edit is processed.
                _saveConfigOnTheWay = false;
            }
        }

        /// <summary>
        /// Posts a grow request to the engine; the new size is decided there, and the size box is
        /// not updated here.
        /// </summary>
        public void GrowProbe()
        {
            InputWrapper inp = InputWrapper.GetInstance();
            inp.PushGrowProbe();
        }

        private void _growProbeButton_Click(object sender, EventArgs e)
        {
            GrowProbe();
        }

        /// <summary>
        /// Posts a shrink request to the engine; as with GrowProbe, the size box text is left as it
        /// was.
        /// </summary>
        public void ShrinkProbe()
        {
            InputWrapper inp = InputWrapper.GetInstance();
            inp.PushShrinkProbe();
        }

        private void _shrinkProbeButton_Click(object sender, EventArgs e)
        {
            ShrinkProbe();
        }

        private void probeNUDEnter(object sender, System.EventArgs e)
        {
        }

        private void ProbeChangeSize(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void probeNUDLeave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Exports the selected probes: asks for a target file, shows a confirmation form, then
        /// serializes the probes whose indices are stored in each selected row's Tag.
        /// </summary>
        private void _exportButton_Click(object sender, EventArgs e)
        {
            //first check if there is selected probe
            if (Data.ProbeViewForm.Uc.ProbeDataGridView.View.SelectedRows.Count > 0)
            {
                string path = BaseDataRepresentation.GetInstance().DAOPath();

                _saveFileDialog.InitialDirectory = path;
                _saveFileDialog.FileName = "";
                // Two probe formats are offered; only the chosen file name is passed on to
                // SerializeProbes.
                _saveFileDialog.Filter = "JSON Probe file (*.dlsbplj) |*.dlsbplj|Binary Probe file (*.dlsbplb) |*.dlsbplb";
                DialogResult result = _saveFileDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    IBRepresentedData rep = IBRepresentedData.GetInstance();
                    ExportDoneForm edf = new ExportDoneForm();
                    MultiLanguageTool mt = MultiLanguageTool.GetInstance();
                    List<int> _selectedIndexList = new List<int>();
                    edf.CloseButton.Text = mt.GetTranslateMsg(Properties.Resources.TL_Close);
                    edf.Text = mt.GetTranslateMsg(Properties.Resources.TL_Exported_View);
                    edf.DefaultMessageLabel.Text = mt.GetTranslateMsg(Properties.Resources.TL_VIEW_EXPORT_DONE);
                    edf.ExportedPathTextBox.Text = PathTools.FolderPathFromFile(_saveFileDialog.FileName);
                    // The confirmation form is modeless and appears before serialization starts,
                    // showing the folder of the chosen file.
                    edf.Show();
                    edf.BringToFront();
                    edf.Focus();

                    //now ask to export
                    foreach (DataGridViewRow a in Data.ProbeViewForm.Uc.ProbeDataGridView.View.SelectedRows)
                    {
                            // Each row's Tag must hold a boxed int probe index; any other Tag
                            // makes this cast throw, and nothing here catches it.
                            int bppIndex = (int)a.Tag;
                            _selectedIndexList.Add(bppIndex);
                    }
                    DaoManipulator.GetInstance().SerializeProbes(_saveFileDialog.FileName, _selectedIndexList);
                }
                else if (result != DialogResult.Cancel)
                {
                    // Any dialog result other than OK or Cancel is reported as a file error.
                    ErrorMsgTools.CantOpenFileError();
                }
            }
            else
            {
                // With no row selected, no dialog opens at all.
                ErrorMsgTools.NoProbeSelected();
            }
        }

        /// <summary>
        /// Imports probes from a file: a .pts file is first converted by Data.FileParser into
        /// another file, which is then imported, while the two other formats are imported directly.
        /// </summary>
        private void _importButton_Click(object sender, EventArgs e)
        {
            string path = BaseDataRepresentation.GetInstance().DAOPath();

            try
            {
                _openFileDialog.InitialDirectory = path;
                _openFileDialog.FileName = "";
                _openFileDialog.Filter = "JSON probe file (*.dlsbplj) |*.dlsbplj|Binary probe file (*.dlsbplb) |*.dlsbplb|DLight probe File (*.pts) |*.pts";
                // Owned by Data.MainForm, so the dialog is modal to the main window.
                DialogResult result = _openFileDialog.ShowDialog(Data.MainForm);

                if (result == DialogResult.OK)
                {
                    if (PathTools.CheckTLD(_openFileDialog.FileName, ".pts"))
                    {
                        
                        string calrorexFName;
                        // On success the converted file's name comes back in calrorexFName; on
                        // failure only the file error is shown.
                        if (Data.FileParser.ConvertDLightToInstantProbeFile(_openFileDialog.FileName, out calrorexFName))
                        {
                            DaoManipulator.GetInstance().ImportProbes(calrorexFName);
                        }
                        else
                        {
                            ErrorMsgTools.CantOpenFileError();
                        }
                    }
                    else
                    {
                        DaoManipulator.GetInstance().ImportProbes(_openFileDialog.FileName);
                    }
                }
                else if (result != DialogResult.Cancel)
                {
                    ErrorMsgTools.CantOpenFileError();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog, the conversion or the import is logged with
                // message, stack trace and file name, then reported as the same file error as a
                // failed conversion.
                string logMsg = ex.Message + ex.StackTrace;
                logMsg += ("\n\t can't open file: " + _openFileDialog.FileName);
                LoggerWrapper.PushLog(M_LOGTYPE.LOG_ERR, logMsg);
                ErrorMsgTools.CantOpenFileError();
            }
        }

        /// <summary>
        /// Toggles each row, so selected rows become unselected and the others selected.
        /// </summary>
        private void _invertSelection_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow a in Data.ProbeViewForm.Uc.ProbeDataGridView.View.Rows)
            {
                a.Selected = !a.Selected;
            }
        }

        /// <summary>
        /// Deletes the selected probes by row position (DataGridViewRow.Index), while export reads
        /// the probe index from the row Tag. No request is sent when nothing is selected.
        /// </summary>
        private void _deleteButton_Click(object sender, EventArgs e)
        {
            List<int> selIndex = new List<int>();
            bool deleted = false;
            foreach (DataGridViewRow a in Data.ProbeViewForm.Uc.ProbeDataGridView.View.Rows)
            {
                if (a.Selected)
                {
                    selIndex.Add(a.Index);
                    deleted = true;
                }
            }
            if (deleted)
            {
                InputWrapper inp = InputWrapper.GetInstance();
                OuputEventWrapper evt = OuputEventWrapper.GetInstance();

                inp.PushDeleteProbes(selIndex);
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when the choice switches, one losing the check
        /// and one gaining it, so each handler acts only when its own button is checked.
        /// </summary>
        private void _singleProbeSelectRButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_singleProbeSelectRButton.Checked)
            {
                InputWrapper input = InputWrapper.GetInstance();
                ComboBoxItem<float> selComboOffset = _gridOffsetComboBox.SelectedItem as ComboBoxItem<float>;
                // Single mode sends GRID_GEN_NONE and a fixed bottom direction; only the offset
                // comes from the combo box, which needs a selection or the .Value access throws.
                input.PushSwitchProbeAssignTech(M_PROBE_GENERATION_TECH.GENERATION_TECH_SINGLE, M_PROBE_GENERATION_GRID.GRID_GEN_NONE, M_PROBE_DIR.GRID_GEN_BOTTOM, selComboOffset.Value);

                // The grid settings apply only to multiple mode, so their combo boxes are disabled
                // here.
                _multiProbeComboBox.Enabled = false;
                _gridOffsetComboBox.Enabled = false;
                _gridDirComboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Pushes multiple mode with the grid type, direction and offset currently selected;
        /// UpdateSelectedData also calls it with null arguments to resend the settings after a
        /// change. Nothing is sent while any of the three combo boxes has no selection.
        /// </summary>
        private void _multiProbeSelectRButton_CheckedChanged(object sender, EventArgs e)
        {
            ComboBoxItem<M_PROBE_GENERATION_GRID> probeGridType = _multiProbeComboBox.SelectedItem as ComboBoxItem<M_PROBE_GENERATION_GRID>;
            if (_multiProbeSelectRButton.Checked && probeGridType != null)//happens at initialization due to checked value define
            {
                InputWrapper input = InputWrapper.GetInstance();
                ComboBoxItem<float> selComboOffset = _gridOffsetComboBox.SelectedItem as ComboBoxItem<float>;
                ComboBoxItem<M_PROBE_DIR> gridDir = _gridDirComboBox.SelectedItem as ComboBoxItem<M_PROBE_DIR>;

                if (selComboOffset != null && gridDir != null)
                {
                    input.PushSwitchProbeAssignTech(M_PROBE_GENERATION_TECH.GENERATION_TECH_MULTIPLE, probeGridType.Value, gridDir.Value, selComboOffset.Value);

                    _multiProbeComboBox.Enabled = true;
                    _gridOffsetComboBox.Enabled = true;
                    _gridDirComboBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Records the chosen grid type in the engine utilities and in the saved configuration;
        /// unlike the offset and direction handlers, it does not resend the mode through
        /// UpdateSelectedData.
        /// </summary>
        private void _multiProbeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IBProbeUtils engUtils = IBProbeUtils.GetInstance();
            M_PROBE_GENERATION_GRID grid = (_multiProbeComboBox.SelectedItem as ComboBoxItem<M_PROBE_GENERATION_GRID>).Value;
            engUtils.ProbeGridType = grid;
            Data.AdvanceUserConfig.UserConfiguration.ProbeGridType = grid;
            Data.SaveOptionnalConfiguration();
        }


        /// <summary>
        /// Saves the configuration and, when multiple mode is checked, resends it so the engine
        /// uses the new offset or direction.
        /// </summary>
        private void UpdateSelectedData()
        {
            Data.SaveOptionnalConfiguration();
            _multiProbeSelectRButton_CheckedChanged(null, null);
        }

        /// <summary>
        /// Handles the trailing add entry of the offset list: asks for a new offset between 0.05
        /// and 10 in steps of 0.05, then selects a matching entry or adds a new one to the
        /// configuration.
        /// </summary>
        private void AddGridOffset()
        {
            MultiLanguageTool mt = MultiLanguageTool.GetInstance();
            InputWrapper ev = InputWrapper.GetInstance();

            NumericUpDownPopUp pop = new NumericUpDownPopUp();
            OuputEventWrapper output = OuputEventWrapper.GetInstance();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            BaseDataRepresentation bdr = BaseDataRepresentation.GetInstance();

            pop.Text = mt.GetTranslateMsg(Properties.Resources.TL_Save_View_Point);
            pop.Label.Text = mt.GetTranslateMsg(Properties.Resources.TL_Specify_new_offset_for_probe_grid_generation);
            pop.NumericUpDown.DecimalPlaces = 2;
            pop.NumericUpDown.Increment = (decimal)0.05;
            pop.NumericUpDown.Minimum = (decimal)0.05;
            pop.NumericUpDown.Maximum = (decimal)10.0;

            DialogResult result = pop.ShowDialog();
            // On cancel the saved selection is restored, which moves the list off the add entry.
            if (result != DialogResult.OK)
            {
                _gridOffsetComboBox.SelectedIndex = Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration.SelectedIndex;
                return;
            }

            int indexValue = -1;
            int index = 0;

            float tmpResult = (float)pop.NumericUpDown.Value;
            // Exact float comparison: the pop-up's two-decimal value, e.g. 0.35, is converted to
            // float and matched against each entry's stored float. The trailing add entry holds -1
            // and cannot match, since the minimum is 0.05.
            foreach (ComboBoxItem<float> item in _gridOffsetComboBox.Items)
            {
                if (item.Value == tmpResult)
                {
                    indexValue = index;
                    break;
                }
                index++;
            }

            // Selecting the found entry fires _gridOffsetComboBox_SelectedIndexChanged, which
            // stores the index; UpdateSelectedData then saves and resends.
            if (indexValue >= 0)//element already exist no needs to create it
            {
                _gridOffsetComboBox.SelectedIndex = indexValue;
                UpdateSelectedData();
                return;
            }

            // The caption has three decimals in the invariant culture plus " m", e.g. 0.35 gives
            // "0.350 m"; UpdateGridOffset later passes it to GetTranslateMsg like any other
            // caption.
            ProbeOffsetSection newElem = new ProbeOffsetSection(tmpResult.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + " m", tmpResult);
            // AddElement returns the position of the new element, which becomes the saved
            // selection.
            index = Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration.AddElement(newElem);
            Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration.SelectedIndex = index;

            // Rebuilding the list re-selects the saved index and fires the SelectedIndexChanged
            // handler; the assignment after it raises no second event, since that index is already
            // selected.
            UpdateGridOffset();
            _gridOffsetComboBox.SelectedIndex = Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration.SelectedIndex;
            UpdateSelectedData();
        }

        /// <summary>
        /// The last entry is the add command, so choosing it opens the offset pop-up instead of
        /// storing its -1 value.
        /// </summary>
        private void _gridOffsetComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_gridOffsetComboBox.SelectedIndex == _gridOffsetComboBox.Items.Count - 1)
            {
                AddGridOffset();
                return;
            }

            // The index is stored as it stands; it matches the OffsetArray position because
            // UpdateGridOffset adds the entries in array order.
            Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration.SelectedIndex = _gridOffsetComboBox.SelectedIndex;
            UpdateSelectedData();
        }

        /// <summary>
        /// Stores the direction in the configuration, then saves and resends the multiple-mode
        /// settings.
        /// </summary>
        private void _gridDirComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            IBProbeUtils engUtils = IBProbeUtils.GetInstance();
            M_PROBE_DIR gridDir = (_gridDirComboBox.SelectedItem as ComboBoxItem<M_PROBE_DIR>).Value;
            Data.AdvanceUserConfig.UserConfiguration.ProbeGridDirection = gridDir;
            UpdateSelectedData();
        }

        /// <summary>
        /// Shows the palette form before asking it to compute a palette for the given goal.
        /// </summary>
        private void ComputePalette(M_RENDERING_GOAL goal)
        {
            Data.ShowPaletteForm();
            Data.PaletteForm.ComputePalette(goal);
        }

        /// <summary>
        /// Switches probe coloring. For the two palette modes, an empty stored palette for the
        /// probe goal triggers a palette computation first, and then the mode is pushed. Example:
        /// choosing PALETTE_ILLUMINANCE while the REND_PROBE_ILLUMINANCE map is empty opens the
        /// palette form computing REND_ILLUMINANCE.
        /// </summary>
        private void _probeColorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            M_PROBE_COLOR_SOURCE col_source = (_probeColorMode.SelectedItem as ComboBoxItem<M_PROBE_COLOR_SOURCE>).Value;
            InputWrapper input = InputWrapper.GetInstance();
            if (col_source == M_PROBE_COLOR_SOURCE.PALETTE_LUMINANCE)
            {
                if (Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette(M_RENDERING_GOAL.REND_PROBE_LUMINANCE).GetColorMap().Count == 0)
                {
                    ComputePalette(M_RENDERING_GOAL.REND_DAYLIGHT);
                }
            }
            else if (col_source == M_PROBE_COLOR_SOURCE.PALETTE_ILLUMINANCE)
            {
                if (Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette(M_RENDERING_GOAL.REND_PROBE_ILLUMINANCE).GetColorMap().Count == 0)
                {
                    ComputePalette(M_RENDERING_GOAL.REND_ILLUMINANCE);
                }
            }
            input.PushSwitchProbeColorMode(col_source);
        }

        #region Component Designer generated code

        /// <summary>
        /// Container that owns the tooltip and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button _clearProbeButton;
        private System.Windows.Forms.ToolTip _probeToolTip;
        private System.Windows.Forms.SaveFileDialog _saveFileDialog;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        /// <summary>
        /// A TextBox holding the probe size as free text, parsed by the two size handlers.
        /// </summary>
        private System.Windows.Forms.TextBox _probeSizeNumericUpDown;
        private System.Windows.Forms.Button _shrinkProbeButton;
        private System.Windows.Forms.Button _growProbeButton;
        private System.Windows.Forms.Button _exportButton;
        private System.Windows.Forms.Button _deleteButton;
        private System.Windows.Forms.Button _invertSelection;
        private System.Windows.Forms.Button _importButton;
        private System.Windows.Forms.RadioButton _singleProbeSelectRButton;
        private System.Windows.Forms.RadioButton _multiProbeSelectRButton;
        private System.Windows.Forms.ComboBox _multiProbeComboBox;
        /// <summary>
        /// Offset entries from the configuration followed by the add entry; each item carries its
        /// offset as its float value.
        /// </summary>
        private System.Windows.Forms.ComboBox _gridOffsetComboBox;
        private System.Windows.Forms.ComboBox _gridDirComboBox;
        private System.Windows.Forms.ComboBox _probeColorMode;

        /// <summary>
        /// Disposes the component container and with it the tooltip; child controls are released by
        /// the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the controls: the clear button goes to _selectAllClick, the
        /// size box's TextChanged to ProbeChangeSizeApplyConfiguration and Leave to
        /// ProbeChangeSize. The single-probe button is checked before its handler is attached, so
        /// no mode is pushed during construction; the grid and color combo boxes start disabled and
        /// empty until SpecificTranslation fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._clearProbeButton = new System.Windows.Forms.Button();
            this._probeToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._probeSizeNumericUpDown = new System.Windows.Forms.TextBox();
            this._shrinkProbeButton = new System.Windows.Forms.Button();
            this._growProbeButton = new System.Windows.Forms.Button();
            this._exportButton = new System.Windows.Forms.Button();
            this._deleteButton = new System.Windows.Forms.Button();
            this._invertSelection = new System.Windows.Forms.Button();
            this._importButton = new System.Windows.Forms.Button();
            this._singleProbeSelectRButton = new System.Windows.Forms.RadioButton();
            this._multiProbeSelectRButton = new System.Windows.Forms.RadioButton();
            this._multiProbeComboBox = new System.Windows.Forms.ComboBox();
            this._gridOffsetComboBox = new System.Windows.Forms.ComboBox();
            this._gridDirComboBox = new System.Windows.Forms.ComboBox();
            this._probeColorMode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // _clearProbeButton
            // 
            this._clearProbeButton.BackgroundImage = Properties.Resources.Clear;
            this._clearProbeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._clearProbeButton.Location = new System.Drawing.Point(82, 0);
            this._clearProbeButton.Margin = new System.Windows.Forms.Padding(0);
            this._clearProbeButton.Name = "_clearProbeButton";
            this._clearProbeButton.Size = new System.Drawing.Size(24, 24);
            this._clearProbeButton.TabIndex = 4;
            this._clearProbeButton.UseVisualStyleBackColor = true;
            this._clearProbeButton.Click += new System.EventHandler(this._selectAllClick);
            // 
            // _probeSizeNumericUpDown
            // 
            this._probeSizeNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._probeSizeNumericUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._probeSizeNumericUpDown.Location = new System.Drawing.Point(645, 1);
            this._probeSizeNumericUpDown.Name = "_probeSizeNumericUpDown";
            this._probeSizeNumericUpDown.Size = new System.Drawing.Size(113, 22);
            this._probeSizeNumericUpDown.TabIndex = 17;
            this._probeSizeNumericUpDown.TextChanged += new System.EventHandler(this.ProbeChangeSizeApplyConfiguration);
            this._probeSizeNumericUpDown.Leave += new System.EventHandler(this.ProbeChangeSize);
            // 
            // _shrinkProbeButton
            // 
            this._shrinkProbeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._shrinkProbeButton.BackgroundImage = Properties.Resources.minus;
            this._shrinkProbeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._shrinkProbeButton.Location = new System.Drawing.Point(597, 0);
            this._shrinkProbeButton.Margin = new System.Windows.Forms.Padding(0);
            this._shrinkProbeButton.Name = "_shrinkProbeButton";
            this._shrinkProbeButton.Size = new System.Drawing.Size(24, 24);
            this._shrinkProbeButton.TabIndex = 19;
            this._shrinkProbeButton.UseVisualStyleBackColor = true;
            this._shrinkProbeButton.Click += new System.EventHandler(this._shrinkProbeButton_Click);
            // 
            // _growProbeButton
            // 
            this._growProbeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._growProbeButton.BackgroundImage = Properties.Resources.Plus;
            this._growProbeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._growProbeButton.Location = new System.Drawing.Point(621, 0);
            this._growProbeButton.Margin = new System.Windows.Forms.Padding(0);
            this._growProbeButton.Name = "_growProbeButton";
            this._growProbeButton.Size = new System.Drawing.Size(24, 24);
            this._growProbeButton.TabIndex = 18;
            this._growProbeButton.UseVisualStyleBackColor = true;
            this._growProbeButton.Click += new System.EventHandler(this._growProbeButton_Click);
            // 
            // _exportButton
            // 
            this._exportButton.BackgroundImage = Properties.Resources.Export;
            this._exportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._exportButton.Location = new System.Drawing.Point(24, 0);
            this._exportButton.Margin = new System.Windows.Forms.Padding(0);
            this._exportButton.Name = "_exportButton";
            this._exportButton.Size = new System.Drawing.Size(24, 24);
            this._exportButton.TabIndex = 20;
            this._exportButton.UseVisualStyleBackColor = true;
            this._exportButton.Click += new System.EventHandler(this._exportButton_Click);
            // 
            // _deleteButton
            // 
            this._deleteButton.BackgroundImage = Properties.Resources.RedCross;
            this._deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._deleteButton.Location = new System.Drawing.Point(106, 0);
            this._deleteButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(24, 24);
            this._deleteButton.TabIndex = 26;
            this._deleteButton.UseVisualStyleBackColor = true;
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            // 
            // _invertSelection
            // 
            this._invertSelection.BackgroundImage = Properties.Resources.invert;
            this._invertSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._invertSelection.Location = new System.Drawing.Point(58, 0);
            this._invertSelection.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._invertSelection.Name = "_invertSelection";
            this._invertSelection.Size = new System.Drawing.Size(24, 24);
            this._invertSelection.TabIndex = 25;
            this._invertSelection.UseVisualStyleBackColor = true;
            this._invertSelection.Click += new System.EventHandler(this._invertSelection_Click);
            // 
            // _importButton
            // 
            this._importButton.BackgroundImage = Properties.Resources.import;
            this._importButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._importButton.Location = new System.Drawing.Point(0, 0);
            this._importButton.Margin = new System.Windows.Forms.Padding(0);
            this._importButton.Name = "_importButton";
            this._importButton.Size = new System.Drawing.Size(24, 24);
            this._importButton.TabIndex = 24;
            this._importButton.UseVisualStyleBackColor = true;
            this._importButton.Click += new System.EventHandler(this._importButton_Click);
            // 
            // _singleProbeSelectRButton
            // 
            this._singleProbeSelectRButton.Appearance = System.Windows.Forms.Appearance.Button;
            this._singleProbeSelectRButton.BackgroundImage = Properties.Resources.dot;
            this._singleProbeSelectRButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._singleProbeSelectRButton.Checked = true;
            this._singleProbeSelectRButton.Location = new System.Drawing.Point(140, 0);
            this._singleProbeSelectRButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._singleProbeSelectRButton.Name = "_singleProbeSelectRButton";
            this._singleProbeSelectRButton.Size = new System.Drawing.Size(24, 24);
            this._singleProbeSelectRButton.TabIndex = 27;
            this._singleProbeSelectRButton.TabStop = true;
            this._singleProbeSelectRButton.UseVisualStyleBackColor = true;
            this._singleProbeSelectRButton.CheckedChanged += new System.EventHandler(this._singleProbeSelectRButton_CheckedChanged);
            // 
            // _multiProbeSelectRButton
            // 
            this._multiProbeSelectRButton.Appearance = System.Windows.Forms.Appearance.Button;
            this._multiProbeSelectRButton.BackgroundImage = Properties.Resources.dots;
            this._multiProbeSelectRButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._multiProbeSelectRButton.Location = new System.Drawing.Point(164, 0);
            this._multiProbeSelectRButton.Margin = new System.Windows.Forms.Padding(0);
            this._multiProbeSelectRButton.Name = "_multiProbeSelectRButton";
            this._multiProbeSelectRButton.Size = new System.Drawing.Size(24, 24);
            this._multiProbeSelectRButton.TabIndex = 28;
            this._multiProbeSelectRButton.UseVisualStyleBackColor = true;
            this._multiProbeSelectRButton.CheckedChanged += new System.EventHandler(this._multiProbeSelectRButton_CheckedChanged);
            // 
            // _multiProbeComboBox
            // 
            this._multiProbeComboBox.Enabled = false;
            this._multiProbeComboBox.FormattingEnabled = true;
            this._multiProbeComboBox.Location = new System.Drawing.Point(188, 2);
            this._multiProbeComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this._multiProbeComboBox.Name = "_multiProbeComboBox";
            this._multiProbeComboBox.Size = new System.Drawing.Size(132, 21);
            this._multiProbeComboBox.TabIndex = 29;
            this._multiProbeComboBox.SelectedIndexChanged += new System.EventHandler(this._multiProbeComboBox_SelectedIndexChanged);
            // 
            // _gridOffsetComboBox
            // 
            this._gridOffsetComboBox.Enabled = false;
            this._gridOffsetComboBox.FormattingEnabled = true;
            this._gridOffsetComboBox.Location = new System.Drawing.Point(322, 2);
            this._gridOffsetComboBox.Margin = new System.Windows.Forms.Padding(0);
            this._gridOffsetComboBox.Name = "_gridOffsetComboBox";
            this._gridOffsetComboBox.Size = new System.Drawing.Size(132, 21);
            this._gridOffsetComboBox.TabIndex = 30;
            this._gridOffsetComboBox.SelectedIndexChanged += new System.EventHandler(this._gridOffsetComboBox_SelectedIndexChanged);
            // 
            // _gridDirComboBox
            // 
            this._gridDirComboBox.Enabled = false;
            this._gridDirComboBox.FormattingEnabled = true;
            this._gridDirComboBox.Location = new System.Drawing.Point(456, 2);
            this._gridDirComboBox.Margin = new System.Windows.Forms.Padding(0);
            this._gridDirComboBox.Name = "_gridDirComboBox";
            this._gridDirComboBox.Size = new System.Drawing.Size(132, 21);
            this._gridDirComboBox.TabIndex = 31;
            this._gridDirComboBox.SelectedIndexChanged += new System.EventHandler(this._gridDirComboBox_SelectedIndexChanged);
            // 
            // _probeColorMode
            // 
            this._probeColorMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._probeColorMode.Enabled = false;
            this._probeColorMode.FormattingEnabled = true;
            this._probeColorMode.Location = new System.Drawing.Point(761, 2);
            this._probeColorMode.Margin = new System.Windows.Forms.Padding(0);
            this._probeColorMode.Name = "_probeColorMode";
            this._probeColorMode.Size = new System.Drawing.Size(132, 21);
            this._probeColorMode.TabIndex = 32;
            this._probeColorMode.SelectedIndexChanged += new System.EventHandler(this._probeColorMode_SelectedIndexChanged);
            // 
            // ProbeViewToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._probeColorMode);
            this.Controls.Add(this._gridDirComboBox);
            this.Controls.Add(this._gridOffsetComboBox);
            this.Controls.Add(this._multiProbeComboBox);
            this.Controls.Add(this._multiProbeSelectRButton);
            this.Controls.Add(this._singleProbeSelectRButton);
            this.Controls.Add(this._deleteButton);
            this.Controls.Add(this._invertSelection);
            this.Controls.Add(this._importButton);
            this.Controls.Add(this._exportButton);
            this.Controls.Add(this._shrinkProbeButton);
            this.Controls.Add(this._growProbeButton);
            this.Controls.Add(this._probeSizeNumericUpDown);
            this.Controls.Add(this._clearProbeButton);
            this.Name = "ProbeViewToolBar";
            this.Size = new System.Drawing.Size(893, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
