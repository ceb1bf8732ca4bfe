/*
 * Builds a batch computation file from the settings on this control and can start computing it at
 * once. The view grid holds one row per saved view or imported probe, each with three result-type
 * check boxes. The sky grid holds one GenSky string per row, and GenSkyCellModified keeps the
 * month, day, hour and minute columns in step with it. The sky list comes from the session sky, a
 * filtered or unfiltered weather file, pasted rows or an imported batch file;
 * UpdateSkyDataGridView replaces the whole list and marshals onto the UI thread through
 * Data.MainForm, so worker threads may call it. Generating reads both grids and the convergence,
 * fisheye and palette controls into an IBExportBatchData, pushes it to InputWrapper and polls
 * OuputEventWrapper until preparation succeeds. SpecificTranslation must run before
 * ShowBatchGeneration, because ShowBatchGeneration selects combo box entries that only
 * SpecificTranslation adds.
 */
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.Vue;
using IBRenderLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LanteVia.Vue.Main
{
    public partial class BatchGenerationUC : UserControl, IDLSUserControlFunc
    {
        /// <summary>
        /// Days in each month of a non-leap year, with index 0 for January; the constructor fills
        /// it with twelve entries.
        /// </summary>
        private List<int> _maxDayPerMonth;
        /// <summary>
        /// Full path of the last generated batch file. GenerateBatch sets it once preparation
        /// succeeds, and DoBatch reads it to load the run and name the window.
        /// </summary>
        private string _exportFilePath;
        /// <summary>
        /// Folder of _exportFilePath, shown in the export-done form.
        /// </summary>
        private string _exportDir;
        /// <summary>
        /// Sky string kept for Ctrl+V in the sky grid; an empty string means there is nothing to
        /// paste. InitialiseGenSky seeds it with the session sky and Ctrl+C replaces it.
        /// </summary>
        private string _copyRow;
        /// <summary>
        /// Path of the external palette file relative to the project folder, or empty.
        /// SelectPaletteItem and the batch import set it, and GetFullFilledExportBatch copies it
        /// into the batch whatever palette is selected.
        /// </summary>
        private string _palettePath;
        /// <summary>
        /// Weather file name copied into the export batch; ShowBatchGeneration clears it.
        /// </summary>
        private string _meteoFileName;
        /// <summary>
        /// Period type of the last source that filled the sky grid. UpdateSkyDataGridView writes it
        /// and the batch sends it as PeriodType.
        /// </summary>
        private M_PERIOD_TYPE _lastSelectedPeriodType;
        private IBSkyLightParameter _skySample;              //Store informations to search for specific line in sky grid
        private bool _skyCellUpdating;                       //Set while GenSkyCellModified writes the sky grid's cells itself

        /// <summary>
        /// The norm-sky handler sets this through Data.BatchGenerationForm to the chosen weather
        /// file's name.
        /// </summary>
        public string MeteoFileName
        {
            get
            {
                return _meteoFileName;
            }

            set
            {
                _meteoFileName = value;
            }
        }

        /// <summary>
        /// Builds the controls only outside the designer, so in design mode every child control and
        /// the month table stay null.
        /// </summary>
        public BatchGenerationUC()
        {
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();

                //Tooltip to display on columns ? (in constructpr because session data values have to be traduced)
                _viewNameDGVCol.Tag = Properties.Resources.TL_View_Name;
                _luminanceDGVCol.Tag = Properties.Resources.TL_Luminance;
                _illuminanceDGVCol.Tag = Properties.Resources.TL_Illuminance;
                _radIlluminanceDGVCol.Tag = Properties.Resources.TL_Radiance_Illuminance;

                //Create delegate for header checkbox
                InitializeCheckBoxColumn();
                // Hooked here rather than in the designer so the threshold box follows the
                // indicator choice; StabilityIndicatorComboBoxEnabling keeps it disabled while the
                // first item is selected.
                _stabilityIndicatorComboBox.SelectedValueChanged += StabilityIndicatorValueChanged;

                //Used to analyse day freeSchedule
                _maxDayPerMonth = new List<int>();
                _maxDayPerMonth.Add(31);
                _maxDayPerMonth.Add(28);
                _maxDayPerMonth.Add(31);
                _maxDayPerMonth.Add(30);
                _maxDayPerMonth.Add(31);
                _maxDayPerMonth.Add(30);
                _maxDayPerMonth.Add(31);
                _maxDayPerMonth.Add(31);
                _maxDayPerMonth.Add(30);
                _maxDayPerMonth.Add(31);
                _maxDayPerMonth.Add(30);
                _maxDayPerMonth.Add(31);

                // Starts as a single-shot period with no weather file, the same state that
                // ShowBatchGeneration restores.
                _lastSelectedPeriodType = M_PERIOD_TYPE.M_ONESHOT;
                _meteoFileName = "";
                // Only sets column Tags and hides the GenSky column; ShowBatchGeneration fills the
                // rows later.
                InitializeSkyDataGridView();
            }
        }

        #region IDLSUserControService

        ///<summary>
        /// Traduce all text in the language passed directly from the code.
        /// </summary>
        public void SpecificTranslation()
        {
            // Rebuilds the tooltips and all three combo boxes in the current language. Earlier
            // selections are lost, and each combo goes back to its default entry.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            InitializeToolTip();
            // The combo boxes are filled before the fisheye handler runs below. That handler
            // selects the first resolution entry, which fails if the items do not exist yet.
            InitializeComboBox();

            //Force the date order depending on country
            if (translater.ActualCulture.Contains("fr"))
            {
                // French culture shows the day before the month. Only the display order changes,
                // so code still reads month from cell 0 and day from cell 1.
                _genSkyDayColumn.DisplayIndex = 0;
                _genSkyMonthColumn.DisplayIndex = 1;
                _genSkyHourColumn.DisplayIndex = 2;
                _genSkyMinuteColumn.DisplayIndex = 3;
                _genSkyCmdColumn.DisplayIndex = 4;
            }
            else
            {
                _genSkyMonthColumn.DisplayIndex = 0;
                _genSkyDayColumn.DisplayIndex = 1;
                _genSkyHourColumn.DisplayIndex = 2;
                _genSkyMinuteColumn.DisplayIndex = 3;
                _genSkyCmdColumn.DisplayIndex = 4;
            }

            // Empties the sky clipboard, so Ctrl+V does nothing until a row is copied or
            // InitialiseGenSky seeds it again.
            _copyRow = "";
            _forceFishEyeCheckBox.Text = translater.GetTranslateMsg(Properties.Resources.TL_ForceFisheye);
            linkLabel1.Text = translater.GetTranslateMsg(Properties.Resources.TL_UseSimplifiedDGPComputationValue);
            // Called directly to bring the resolution box back in line with the check box after
            // the combo was refilled and deselected.
            _forceFishEyeCheckBox_CheckedChanged(null, null);
            _startRenderingAfterGenCheckBox.Text = translater.GetTranslateMsg(Properties.Resources.TL_Start_rendering_immediatly_after_the_generation);
        }

        #endregion

        #region Initialize

        ///<summary> Initialize the header CheckBox in viewlist DGV Column
        ///</summary> 
        private void InitializeCheckBoxColumn()
        {
            // Replaces the three result-type column headers with check-box header cells. Ticking
            // one sets that column in every row through the handlers below.
            Tools.Vue.DataGridCells.CustomDatagridViewCheckBoxHeaderCell lumDelegate = new Tools.Vue.DataGridCells.CustomDatagridViewCheckBoxHeaderCell();
            Tools.Vue.DataGridCells.CustomDatagridViewCheckBoxHeaderCell illuDelegate = new Tools.Vue.DataGridCells.CustomDatagridViewCheckBoxHeaderCell();
            Tools.Vue.DataGridCells.CustomDatagridViewCheckBoxHeaderCell radIlluDelegate = new Tools.Vue.DataGridCells.CustomDatagridViewCheckBoxHeaderCell();

            lumDelegate.OnCheckBoxClicked += LumHead_OnCheckBoxClicked;
            illuDelegate.OnCheckBoxClicked += IllumHead_OnCheckBoxClicked;
            radIlluDelegate.OnCheckBoxClicked += RadIllumHead_OnCheckBoxClicked;
            // Only the luminance header starts ticked. This matches the rows that
            // InitialiseViewData and AddProbesListToView create, with luminance on and the other
            // two off.
            lumDelegate.Checked = true;

            _luminanceDGVCol.HeaderCell = lumDelegate;
            _illuminanceDGVCol.HeaderCell = illuDelegate;
            _radIlluminanceDGVCol.HeaderCell = radIlluDelegate;
        }

        ///<summary> 
        /// Set headers values for GenSkyDataGridView
        /// Value of cells are done by the "ShowBatchGeneration();" function
        ///</summary> 
        private void InitializeSkyDataGridView()
        {
            // The GenSky string column is hidden. Users edit month, day, hour and minute, and
            // GenSkyCellModified rebuilds the string.
            _genSkyCmdColumn.Tag = Properties.Resources.TL_GenSky;
            _genSkyCmdColumn.Visible = false;
            _genSkyMonthColumn.Tag = Properties.Resources.TL_Month;
            _genSkyDayColumn.Tag = Properties.Resources.TL_Day;
            _genSkyHourColumn.Tag = Properties.Resources.TL_Hour;
            _genSkyMinuteColumn.Tag = Properties.Resources.TL_Minute;
        }

        ///<summary> 
        /// Disable all UI elements except for the exit button
        /// And display a "NO VIEW SAVED" line to explain what happen
        ///</summary> 
        private void DisableUI()
        {
            // Turns off every input and action button. It is used when no view exists and while
            // worker threads or child forms change the grids, and EnableUI undoes it.
            _pixelSampleTextBox.Enabled = false;
            _pixelStabilityTextBox.Enabled = false;
            _stabilityIndicatorComboBox.Enabled = false;
            _indicatorStabilityNumericUpDown.Enabled = false;

            _forceFishEyeCheckBox.Enabled = false;
            _fisheyeResolutionComboBox.Enabled = false;

            _paletteComboBox.Enabled = false;

            _viewListDGV.Enabled = false;
            _clearSkyButton.Enabled = false;
            _dgpNormeSkyButton.Enabled = false;
            _freeScheduleButton.Enabled = false;
            _weatherScheduleButton.Enabled = false;
            _genSkyDataGridView.Enabled = false;
            _generateButton.Enabled = false;
            _simplifiedDGPCheckBox.Enabled = false;
            _batchImportButton.Enabled = false;
            _changeExportResultParameter.Enabled = false;
            _addProbesFromFilesAsView.Enabled = false;
            _resetViewsButton.Enabled = false;
        }

        ///<summary> 
        /// Update Indicator stability NumericUpDown depending on selection
        ///</summary> 
        private void StabilityIndicatorComboBoxEnabling()
        {
            // Index 0 is the NONE entry that InitializeIndicatorComboBox adds first, so choosing
            // any other indicator enables its stability threshold.
            if (_stabilityIndicatorComboBox.SelectedIndex != 0)
            {
                _indicatorStabilityNumericUpDown.Enabled = true;
            }
            else
            {
                _indicatorStabilityNumericUpDown.Enabled = false;
            }
        }

        ///<summary> 
        /// Update Fisheye ComboBox depending on selection
        ///</summary> 
        private void FisheyeComboBoxEnabling()
        {
            // The resolution box's enabled state follows the fisheye check box.
            if (_forceFishEyeCheckBox.Checked)
            {
                _fisheyeResolutionComboBox.Enabled = true;
                // Selects the first entry, 32 x 32. EnableUI also calls this method, so each
                // re-enable with the box ticked sets the resolution back to that entry.
                _fisheyeResolutionComboBox.SelectedIndex = 0;
            }
            else
            {
                _fisheyeResolutionComboBox.Enabled = false;
                // Clears both the text and the selection so that a disabled box shows nothing.
                DeselectDataInResolutionCombobox();
            }
        }

        ///<summary> 
        /// Enable all UI elements
        ///</summary> 
        private void EnableUI()
        {
            // Turns back on the controls that DisableUI turned off. The indicator threshold and
            // the fisheye resolution are not switched on outright; each goes through its own
            // enabling rule.
            _pixelSampleTextBox.Enabled = true;
            _pixelStabilityTextBox.Enabled = true;
            _stabilityIndicatorComboBox.Enabled = true;
            StabilityIndicatorComboBoxEnabling();

            _forceFishEyeCheckBox.Enabled = true;
            FisheyeComboBoxEnabling();


            _paletteComboBox.Enabled = true;

            _viewListDGV.Enabled = true;
            _clearSkyButton.Enabled = true;
            _dgpNormeSkyButton.Enabled = true;
            _freeScheduleButton.Enabled = true;
            _weatherScheduleButton.Enabled = true;
            _genSkyDataGridView.Enabled = true;
            _generateButton.Enabled = true;
            _simplifiedDGPCheckBox.Enabled = true;
            _batchImportButton.Enabled = true;
            _changeExportResultParameter.Enabled = true;
            _addProbesFromFilesAsView.Enabled = true;
            _resetViewsButton.Enabled = true;
        }

        ///<summary> 
        /// Change state of every luminance checkbox in viewlist grid  
        /// <param name="state"> New checkbox state </param>
        ///</summary>
        private void LumHead_OnCheckBoxClicked(bool state)
        {
            // Sets the luminance cell (column 1) of every view row to the header state.
            // AllowUserToAddRows is off in the designer, so Rows.Count is exactly the number of
            // view rows.
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();

            #region ExportBatchView
            int totalRow = _viewListDGV.Rows.Count;
            int currentRowIndex = -1;

            _viewListDGV.ClearSelection();
            // Commits any pending cell edit before the values are overwritten.
            _viewListDGV.EndEdit();
            while (++currentRowIndex < totalRow)
            {
                (_viewListDGV.Rows[currentRowIndex].Cells[1] as DataGridViewCheckBoxCell).Value = state;
            }
            #endregion

            _viewListDGV.ResumeLayout();
        }

        ///<summary>  
        /// Change state of every illuminance checkbox in viewlist grid  
        /// <param name="state"> New checkbox state </param>
        ///</summary>
        private void IllumHead_OnCheckBoxClicked(bool state)
        {
            // Same steps as LumHead_OnCheckBoxClicked, for the illuminance cells in column 2.
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();

            #region ExportBatchView
            int totalRow = _viewListDGV.Rows.Count;
            int currentRowIndex = -1;

            _viewListDGV.ClearSelection();
            _viewListDGV.EndEdit();
            while (++currentRowIndex < totalRow)
            {
                (_viewListDGV.Rows[currentRowIndex].Cells[2] as DataGridViewCheckBoxCell).Value = state;
            }
            #endregion

            _viewListDGV.ResumeLayout();
        }

        ///<summary>  
        /// Change state of every radiance illuminance checkbox in viewlist grid  
        /// <param name="state"> New checkbox state </param>
        ///</summary>
        private void RadIllumHead_OnCheckBoxClicked(bool state)
        {
            // Same steps as LumHead_OnCheckBoxClicked, for the radiance illuminance cells in
            // column 3.
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();

            #region ExportBatchView
            int totalRow = _viewListDGV.Rows.Count;
            int currentRowIndex = -1;

            _viewListDGV.ClearSelection();
            _viewListDGV.EndEdit();
            while (++currentRowIndex < totalRow)
            {
                (_viewListDGV.Rows[currentRowIndex].Cells[3] as DataGridViewCheckBoxCell).Value = state;
            }
            #endregion

            _viewListDGV.ResumeLayout();
        }

        ///<summary> 
        /// Set ToolTip text and behaviour on form needed UI elements.
        ///</summary>
        private void InitializeToolTip()
        {
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            // Delays are in milliseconds: a tip appears after 1 s and stays for 5 s, and moving to
            // another control shows that control's tip after 0.5 s.
            _toolTip.AutoPopDelay = 5000;
            _toolTip.InitialDelay = 1000;
            _toolTip.ReshowDelay = 500;
            _toolTip.ShowAlways = true; // Force the ToolTip text to be displayed whether or not the form is active.

            // Set up the ToolTip text for the DataGridView.
            _toolTip.SetToolTip(_viewListDGV, translater.GetTranslateMsg(Properties.Resources.TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP));

            // Set up the ToolTip text for the DataGridView columns.
            _viewNameDGVCol.ToolTipText = translater.GetTranslateMsg(Properties.Resources.TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP);
            _luminanceDGVCol.ToolTipText = translater.GetTranslateMsg(Properties.Resources.TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP);
            _illuminanceDGVCol.ToolTipText = translater.GetTranslateMsg(Properties.Resources.TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP);
            _radIlluminanceDGVCol.ToolTipText = translater.GetTranslateMsg(Properties.Resources.TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP);

            // These two view-list buttons show only an image, so their tooltips give their
            // meaning.
            _toolTip.SetToolTip(_addProbesFromFilesAsView, translater.GetTranslateMsg(Properties.Resources.TL_UseProbesAsView));
            _toolTip.SetToolTip(_resetViewsButton, translater.GetTranslateMsg(Properties.Resources.TL_ResetViewsForBatch));
        }

        ///<summary>  
        /// Add translated values in the comboBox linked to stability indicator
        ///</summary> 
        private void InitializeIndicatorComboBox()
        {
            // Adds ten entries: NONE, eight indicators, and a last entry for all of them that
            // carries INDICATORSTABILITY_SIZE. Other code depends on this order by index: index 0
            // disables the threshold, ShowBatchGeneration selects index 1, and the batch import
            // selects the stored type plus one.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();

            _stabilityIndicatorComboBox.Items.Clear();
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_NONE), M_INDICATOR_TYPE.NONE, Properties.Resources.TL_Indicator_NONE));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_DGP), M_INDICATOR_TYPE.DGP, Properties.Resources.TL_Indicator_DGP));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_DGI), M_INDICATOR_TYPE.DGI, Properties.Resources.TL_Indicator_DGI));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_UGR), M_INDICATOR_TYPE.UGR, Properties.Resources.TL_Indicator_UGR));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_DGR), M_INDICATOR_TYPE.DGR, Properties.Resources.TL_Indicator_DGR));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_VCP), M_INDICATOR_TYPE.VCP, Properties.Resources.TL_Indicator_VCP));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_CGI), M_INDICATOR_TYPE.CGI, Properties.Resources.TL_Indicator_CGI));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_UGP), M_INDICATOR_TYPE.UGP, Properties.Resources.TL_Indicator_UGP));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_LVEIL), M_INDICATOR_TYPE.LVEIL, Properties.Resources.TL_Indicator_LVEIL));
            _stabilityIndicatorComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>(translater.GetTranslateMsg(Properties.Resources.TL_Indicator_TOTAL), M_INDICATOR_TYPE.INDICATORSTABILITY_SIZE, Properties.Resources.TL_Indicator_TOTAL));
            _stabilityIndicatorComboBox.SelectedIndex = 0;
        }

        ///<summary> 
        /// Callback when change the stability indicator type
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        ///</summary>
        private void StabilityIndicatorValueChanged(object sender, EventArgs e)
        {
            StabilityIndicatorComboBoxEnabling();
        }

        ///<summary> 
        /// Add values CameraResolution ComboBox.
        ///</summary>  
        private void InitializeFisheyeCameraResolutionComboBox()
        {
            // Adds eight square resolutions, from 32 to 1024. ThreadedBatchImport maps a stored
            // width back to an index using exactly this order, so any added or reordered entry
            // must also be changed there.
            _fisheyeResolutionComboBox.Items.Clear();
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("32 x 32", Tuple.Create<int, int>(32, 32), ""));
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("64 x 64", Tuple.Create<int, int>(64, 64), ""));
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("128 x 128", Tuple.Create<int, int>(128, 128), ""));
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("256 x 256", Tuple.Create<int, int>(256, 256), ""));
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("384 x 384", Tuple.Create<int, int>(384, 384), ""));
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("512 x 512", Tuple.Create<int, int>(512, 512), ""));
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("768 x 768", Tuple.Create<int, int>(768, 768), ""));
            _fisheyeResolutionComboBox.Items.Add(new Tools.Vue.ComboBoxItem<Tuple<int, int>>("1024 x 1024", Tuple.Create<int, int>(1024, 1024), ""));
            // Starts with nothing selected; FisheyeComboBoxEnabling picks the first entry once the
            // fisheye box is ticked.
            DeselectDataInResolutionCombobox();
        }

        ///<summary>
        /// Fill palette CheckBox with values about what to use when generating CPL image
        ///</summary>
        private void InitializePaletteComboBox()
        {
            // Adds three entries in the order save, auto, external file; ThreadedBatchImport
            // depends on indices 0, 1 and 2 for them.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            List<M_RENDERING_GOAL> missingPalette = GetMissingPalette();

            _paletteComboBox.Items.Clear();
            _paletteComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_BATCHCOMPUTEPALETTE>(translater.GetTranslateMsg(Properties.Resources.TL_Project), M_BATCHCOMPUTEPALETTE.USING_SAVE, ""));
            _paletteComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_BATCHCOMPUTEPALETTE>(translater.GetTranslateMsg(Properties.Resources.TL_Auto), M_BATCHCOMPUTEPALETTE.USING_AUTO, ""));
            _paletteComboBox.Items.Add(new Tools.Vue.ComboBoxItem<M_BATCHCOMPUTEPALETTE>(translater.GetTranslateMsg(Properties.Resources.TL_ExternPalette), M_BATCHCOMPUTEPALETTE.USING_EXTERN_FILE, ""));
            // The automatic palette is the default selection.
            _paletteComboBox.SelectedIndex = 1;
        }

        ///<summary>
        /// Initialize a list of M_RENDERING_GOAL enum where there is no palette
        /// This help to analyse list and disable some options in palette ComboBox
        ///<return> A list of M_RENDERING_GOAL file explaining what is missing </return>
        ///</summary>
        private List<M_RENDERING_GOAL> GetMissingPalette()
        {
            // Reports which palette groups the project lacks, as at most two markers. HDRCORRECT
            // means neither of the two HDR-correct luminance palettes is available; CORRECT means
            // none of the four illuminance palettes is. For example, if only the false-colour
            // palette is available the result is just HDRCORRECT, and an empty available list
            // gives both markers.
            List<M_RENDERING_GOAL> toReturn = new List<M_RENDERING_GOAL>();
            List<M_RENDERING_GOAL> availablePalette = IBRepresentedData.GetInstance().GetAvailablePalette();
            bool foundHDRCorrectLuminancePalette = false;
            bool foundCorrectIlluminancePalette = false;

            foreach (M_RENDERING_GOAL item in availablePalette)
            {
                switch (item)
                {
                    case M_RENDERING_GOAL.M_PALETTE_SHOW_HDRCORRECT:
                    case M_RENDERING_GOAL.M_PALETTE_SHOW_HDRCORRECT_OVERLUM:
                        foundHDRCorrectLuminancePalette = true;
                        break;
                    case M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT:
                    case M_RENDERING_GOAL.M_PALETTE_SHOW_FALSECOLOR:
                    case M_RENDERING_GOAL.M_PALETTE_SHOW_PSEUDOCORRECT:
                    case M_RENDERING_GOAL.M_PALETTE_SHOW_PSEUDOFALSECOLOR:
                        foundCorrectIlluminancePalette = true;
                        break;
                }
            }

            if (!foundHDRCorrectLuminancePalette)
                toReturn.Add(M_RENDERING_GOAL.M_PALETTE_SHOW_HDRCORRECT);
            if (!foundCorrectIlluminancePalette)
                toReturn.Add(M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT);

            return toReturn;
        }

        ///<summary>
        /// Deselect a value in the Combo Resolution Box.
        ///</summary>
        private void DeselectDataInResolutionCombobox()
        {
            // ResetText is needed as well as SelectedIndex = -1, so that no leftover text stays
            // displayed.
            _fisheyeResolutionComboBox.ResetText();
            _fisheyeResolutionComboBox.SelectedIndex = -1;
        }

        ///<summary>
        /// Initialized a number of comboboxes.
        ///</summary>
        public void InitializeComboBox()
        {
            InitializeIndicatorComboBox();
            InitializeFisheyeCameraResolutionComboBox();
            InitializePaletteComboBox();
        }

        ///<summary>  
        /// Initialize Dataset for View List
        ///</summary> 
        private void InitialiseViewData()
        {
            // Rebuilds the view grid from the session's saved views. Each row shows the view name
            // and three result check boxes with luminance ticked, and its Tag holds a
            // BatchViewsData of type SAVEDVIEW with the same flags.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
            string tooltipText = translater.GetTranslateMsg(Properties.Resources.TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP);

            #region ExportBatchView
            int totalRow = baseData.GetBackupedViewData().Count;
            int currentRowIndex = -1;

            // Drops every row, including probe rows that AddProbesListToView appended.
            _viewListDGV.Rows.Clear();

            if (totalRow > 0)
            {
                // Rows.Add(count) needs a count of at least one, which is why the code branches on
                // totalRow.
                _viewListDGV.Rows.Add(totalRow);
                while (++currentRowIndex < totalRow)
                {
                    DataGridViewRow currentRow = _viewListDGV.Rows[currentRowIndex];
                    BatchViewsData currentViewData = new BatchViewsData();
                    int currentCellIndex = -1;

                    //If no cells then add event values on the row
                    if (currentRow.Cells.Count <= 0)
                        currentRow.CreateCells(_viewListDGV);

                    currentViewData.Type = BATCHVIEW_TYPE.SAVEDVIEW;
                    currentViewData.Name = baseData.GetBackupedViewData()[currentRowIndex];
                    currentViewData.RenderLuminance = true;
                    currentViewData.RenderIlluminance = false;
                    currentViewData.RenderRadianceIlluminance = false;

                    (currentRow.Cells[++currentCellIndex] as DataGridViewTextBoxCell).Value = baseData.GetBackupedViewData()[currentRowIndex];
                    currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                    (currentRow.Cells[++currentCellIndex] as DataGridViewCheckBoxCell).Value = true;
                    currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                    (currentRow.Cells[++currentCellIndex] as DataGridViewCheckBoxCell).Value = false;
                    currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                    (currentRow.Cells[++currentCellIndex] as DataGridViewCheckBoxCell).Value = false;
                    currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                    // The Tag matches the initial check boxes. Later ticks change only the cells,
                    // and GetFullFilledExportBatch reads the cells, not the Tag.
                    currentRow.Tag = currentViewData;
                }
                // With at least one view, the whole control is usable.
                EnableUI();
            }
            else
            {
                // With no saved view, the name column shows two explanatory lines instead of
                // views. DisableUI then turns off generation and the other actions.
                List<string> lineToPrint = new List<string>();

                lineToPrint.Add(translater.GetTranslateMsg(Properties.Resources.TL_NO_VIEW_SAVED_INFO));
                lineToPrint.Add(translater.GetTranslateMsg(Properties.Resources.TL_HOW_TO_ADD_VIEW_INFO));
                totalRow = lineToPrint.Count();
                _viewListDGV.Rows.Add(totalRow);

                while (++currentRowIndex < totalRow)
                {
                    (_viewListDGV.Rows[currentRowIndex].Cells[0] as DataGridViewTextBoxCell).Value = lineToPrint[currentRowIndex];
                }
                DisableUI();
            }
            #endregion

            _viewListDGV.ResumeLayout();
        }

        ///<summary>  
        /// Initialize Skycmd Value for Data Grid View
        ///</summary> 
        private void InitialiseGenSky()
        {
            // Resets the sky grid to one row for the session's current sky and keeps that sky in
            // _skySample.
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();

            _genSkyDataGridView.Rows.Clear();
            _genSkyDataGridView.Rows.Add(1);

            #region GenSkyDataGridView
            DataGridViewRow currentRow = _genSkyDataGridView.Rows[0];
            _skySample = baseData.GetSkyLight();
            string currentSky = _skySample.GetSkyString();

            if (currentRow.Cells.Count <= 0)
                currentRow.CreateCells(_genSkyDataGridView);

            (currentRow.Cells[0] as DataGridViewTextBoxCell).Value = _skySample.Month.ToString();
            (currentRow.Cells[1] as DataGridViewTextBoxCell).Value = _skySample.Day.ToString();
            (currentRow.Cells[2] as DataGridViewTextBoxCell).Value = _skySample.Hour.ToString();
            (currentRow.Cells[3] as DataGridViewTextBoxCell).Value = _skySample.Minute.ToString();
            (currentRow.Cells[4] as DataGridViewTextBoxCell).Value = currentSky;
            // The session sky becomes the paste source, so Ctrl+V duplicates it until another row
            // is copied.
            _copyRow = currentSky;
            #endregion

            _genSkyDataGridView.ResumeLayout();
        }

        /// <summary>
        /// Set Default probe text if there is no probe in session
        /// </summary>
        public void InitializePotentialProbeComputation()
        {
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            // Passes the session's probe count to UpdatePotentialProbeComputation.
            int probeCount = Data.ProbeEngineWrapper.GetNbProbe();
            UpdatePotentialProbeComputation(probeCount);
        }

        /// <summary>
        /// Update Default probe text if there is no probe in session
        /// </summary>
        public void UpdatePotentialProbeComputation(int nbProbe)
        {
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            string toAdd = translater.GetTranslateMsg(LanteVia.Properties.Resources.TL_Probe_additional_computation);
        }

        ///<summary>
        /// Function called to prepare the batch generation
        ///</summary>
        public void ShowBatchGeneration()
        {
            // Resets every setting to its default and rebuilds both grids from the session.
            // SpecificTranslation must have filled the combo boxes first, because selecting index
            // 1 of an empty indicator list throws.
            BaseDataRepresentation repre = BaseDataRepresentation.GetInstance();

            // Resets the session's export list before the view grid is rebuilt, in the same way as
            // _resetViewsButton_Click.
            repre.ResetViewToExport();
            _pixelSampleTextBox.Text = "1";
            _pixelStabilityTextBox.Text = "0.000";
            _palettePath = "";
            _lastSelectedPeriodType = M_PERIOD_TYPE.M_ONESHOT;
            _meteoFileName = "";
            // The threshold is in percent, so 95 here goes into the batch as 0.95.
            _indicatorStabilityNumericUpDown.UpdateValue(95);
            // Index 1 is the first real indicator entry, DGP.
            _stabilityIndicatorComboBox.SelectedIndex = 1;
            // Ticking the box, either here or through EnableUI called from InitialiseViewData,
            // selects the 32 x 32 resolution.
            _forceFishEyeCheckBox.Checked = true;
            _simplifiedDGPCheckBox.Checked = false;
            InitialiseViewData();
            InitialiseGenSky();
            InitializePotentialProbeComputation();
        }

        #endregion

        #region DoBatch

        ///<summary>
        /// Generation the IBExportBatchData information.
        /// Wait until the file is finished to return.
        ///</summary>
        /// <param name="path"> The file where to save the batch.</param>
        /// <param name="success"> Return true if operation is a success, false in other case.</param>
        /// <return>An instance of IBExportBatchData communication vector.</return>
        private IBExportBatchData GetFullFilledExportBatch(string path, ref bool success)
        {
            // Copies the control state into the engine's export-batch object. This method can set
            // success to false but never to true, so the caller must pass it in as true. It
            // becomes false when the sky list is empty or when no view has a ticked result type.
            IBExportBatchData expBatch = InputWrapper.GetInstance().GetExportBatchData();
            ComboBoxItem<M_BATCHCOMPUTEPALETTE> paletteChoice = _paletteComboBox.SelectedItem as ComboBoxItem<M_BATCHCOMPUTEPALETTE>;
            List<string> expSkyLightVector = new List<string>();
            List<Tuple<string, List<int>>> totalVec = new List<Tuple<string, List<int>>>();
            List<M_RENDERING_GOAL> missingPalette = GetMissingPalette();
            bool warnMissingLum = false;
            bool warnMissingIllum = false;

            #region ExportBatchData
            #region PixelOption
            expBatch.Path = path;
            expBatch.MinimumSamplePerPixel = (int)_pixelSampleTextBox.Value;
            // The controls show percent and the batch stores a fraction, so 2.5 in the box becomes
            // 0.025.
            expBatch.MinimumStabilityPerPixel = (float)_pixelStabilityTextBox.Value / 100.0f;
            expBatch.ComputedIndicatorStabilityOf = (_stabilityIndicatorComboBox.SelectedItem as Tools.Vue.ComboBoxItem<M_INDICATOR_TYPE>).Value;
            expBatch.ComputedIndicatorMinimumStability = (float)_indicatorStabilityNumericUpDown.Value / 100.0f;
            expBatch.ForceFishEye = _forceFishEyeCheckBox.Checked;
            expBatch.SimplifiedDGP = _simplifiedDGPCheckBox.Checked;
            expBatch.PaletteFilePath = _palettePath;
            expBatch.PeriodType = _lastSelectedPeriodType; //From last Selected WeatherFile or Annual ScheduleUC
            expBatch.MeteoFileName = _meteoFileName;

            //Extract min and max data on gendaylit.
            if (_genSkyDataGridView.Rows.Count > 1)
            {
                // The sky grid lets users add rows, so its last row is the uncommitted new row,
                // and a count above one means there is at least one real sky. Example: two skies
                // plus the new row give Count 3, so the start is read from index 0 and the end
                // from index 1. The period runs from the first grid row to the last in grid order,
                // not from the earliest date to the latest.
                DataGridViewRow firstRow = _genSkyDataGridView.Rows[0];
                DataGridViewRow lastRow = _genSkyDataGridView.Rows[_genSkyDataGridView.Rows.Count - 2];

                expBatch.PeriodStartMonth = int.Parse((firstRow.Cells[0] as DataGridViewTextBoxCell).Value as string);
                expBatch.PeriodStartDay = int.Parse((firstRow.Cells[1] as DataGridViewTextBoxCell).Value as string);
                expBatch.PeriodStartHour = int.Parse((firstRow.Cells[2] as DataGridViewTextBoxCell).Value as string);
                expBatch.PeriodStartMinute = int.Parse((firstRow.Cells[3] as DataGridViewTextBoxCell).Value as string);
                expBatch.PeriodEndMonth = int.Parse((lastRow.Cells[0] as DataGridViewTextBoxCell).Value as string);
                expBatch.PeriodEndDay = int.Parse((lastRow.Cells[1] as DataGridViewTextBoxCell).Value as string);
                expBatch.PeriodEndHour = int.Parse((lastRow.Cells[2] as DataGridViewTextBoxCell).Value as string);
                expBatch.PeriodEndMinute = int.Parse((lastRow.Cells[3] as DataGridViewTextBoxCell).Value as string);
            }

            // The selected resolution is read only when fisheye is forced; otherwise a fixed 500 x
            // 500 is sent.
            if (expBatch.ForceFishEye)
            {
                Tuple<int, int> cameraRes = (_fisheyeResolutionComboBox.SelectedItem as Tools.Vue.ComboBoxItem<Tuple<int, int>>).Value;
                expBatch.SetForcedFishEyeCameraResolution(cameraRes.Item1, cameraRes.Item2);
            }
            else
            {
                expBatch.SetForcedFishEyeCameraResolution(500, 500);
            }
            #endregion

            #region PeriodOption
            // Sends every row whose GenSky cell holds a string, in grid order, and keeps
            // duplicates. The new row and any row whose sky cell is null are skipped.
            foreach (DataGridViewRow itt in _genSkyDataGridView.Rows)
            {
                string skyValue = (itt.Cells[4] as DataGridViewTextBoxCell).Value as string;
                if (skyValue != null)
                {
                    expSkyLightVector.Add(skyValue);
                }
            }

            // An empty sky list fails the batch.
            if (expSkyLightVector.Count == 0)
            {
                success = false;
            }
            else
            {
                expBatch.SkyLighVector = expSkyLightVector;
            }
            #endregion

            #region ViewAndRenderingGoalMap
            // Builds, for each view, a list of rendering goals from its ticked cells: luminance
            // gives HDRCORRECT, illuminance gives CORRECT and radiance illuminance gives
            // RADIANCE_ILLUM. Views with nothing ticked are left out. Example: a view with
            // luminance and radiance ticked yields (name, [HDRCORRECT, RADIANCE_ILLUM]).
            foreach (DataGridViewRow itt in _viewListDGV.Rows)
            {
                string viewName = (itt.Cells[0] as DataGridViewTextBoxCell).Value as string;
                List<int> renMatList = new List<int>();

                if ((bool)(itt.Cells[1] as DataGridViewCheckBoxCell).Value == true)
                {
                    if (missingPalette.Contains(M_RENDERING_GOAL.M_PALETTE_SHOW_HDRCORRECT))
                        warnMissingLum = true;
                    renMatList.Add((int)M_RENDERING_GOAL.M_PALETTE_SHOW_HDRCORRECT);
                }
                if ((bool)(itt.Cells[2] as DataGridViewCheckBoxCell).Value == true)
                {
                    if (missingPalette.Contains(M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT))
                        warnMissingIllum = true;
                    renMatList.Add((int)M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT);
                }
                // Radiance illuminance raises the same illuminance warning, since both check the
                // CORRECT palette marker.
                if ((bool)(itt.Cells[3] as DataGridViewCheckBoxCell).Value == true)
                {
                    if (missingPalette.Contains(M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT))
                        warnMissingIllum = true;
                    renMatList.Add((int)M_RENDERING_GOAL.M_PALETTE_SHOW_RADIANCE_ILLUM);
                }
                if (renMatList.Count > 0)
                {
                    Tuple<string, List<int>> toInsert = new Tuple<string, List<int>>(viewName, renMatList);
                    totalVec.Add(toInsert);
                }
            }
            
            //We may want to modify the export Batch to warn of missing Palette.
            if (paletteChoice.Value == M_BATCHCOMPUTEPALETTE.USING_SAVE)
            {
                // The missing-palette prompt appears only when the project's saved palettes are
                // chosen; the automatic and external palette choices skip it.
                if (warnMissingLum || warnMissingIllum)
                {
                    //Warn the user about missing palette
                    Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
                    Tools.Generic.YesNoPopUp warnPopup = new Tools.Generic.YesNoPopUp();

                    warnPopup.Text = translater.GetTranslateMsg(Properties.Resources.TL_Close);
                    // The message lists luminance, illuminance or both, depending on which ticked
                    // result types lack a palette.
                    warnPopup.Label.Text = translater.GetTranslateMsg(Properties.Resources.TL_PALETTE_EMPTY_FOR_BATCH) + "\n\n";
                    warnPopup.Label.Text += translater.GetTranslateMsg(Properties.Resources.TL_This_is_the_list_of_empty_palette);
                    if (warnMissingLum)
                        warnPopup.Label.Text += "\n     -" + translater.GetTranslateMsg(Properties.Resources.TL_Luminance);
                    if (warnMissingIllum)
                        warnPopup.Label.Text += "\n     -" + translater.GetTranslateMsg(Properties.Resources.TL_Illuminance);
                    warnPopup.Label.Text += "\n\n" + translater.GetTranslateMsg(Properties.Resources.TL_DoYouWishToContinue);
                    warnPopup.YesButton.Text = translater.GetTranslateMsg(Properties.Resources.TL_Yes);
                    warnPopup.NoButton.Text = translater.GetTranslateMsg(Properties.Resources.TL_No);

                    if (warnPopup.ShowDialog() == System.Windows.Forms.DialogResult.No)
                    {
                        totalVec.Clear();
                    }
                }
            }
            expBatch.PaletteUsed = paletteChoice.Value;
            // Success also needs at least one view with a ticked result type.
            // Answering No to the missing-palette prompt clears totalVec, so the same "goal
            // required" message is shown as when nothing is ticked.
            if (totalVec.Count == 0)
            {
                success = false;
            }

            // The map is assigned even when it is empty. The caller then gets a complete object
            // but returns without using it when success is false.
            expBatch.ViewAndRenderingGoalMap = totalVec;
            #endregion
            #endregion

            return expBatch;
        }

        ///<summary>
        /// Prepare and launch the batch generation after checking if there is nothing running or wrongly computed.
        ///</summary>
        private void DoBatch()
        {
            // Starts computing the batch at _exportFilePath, which GenerateBatch must have set
            // first. The main window title becomes its name followed by the batch file name
            // without folder or extension.
            string fileName = _exportFilePath;

            fileName = fileName.Replace("\\", "/");
            // Example: C:\runs\office.dlsb becomes C:/runs/office.dlsb; the name starts after the
            // last slash and ends before the last dot, which gives office.
            int idBeginExtract = fileName.LastIndexOf("/") + 1;

            int idFinishExtract = fileName.LastIndexOf(".");

            fileName = fileName.Substring(idBeginExtract, idFinishExtract - idBeginExtract);
            Data.MainForm.ParentForm.Text = Data.MainForm.ParentForm.Name + " - " + fileName;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Keeps the batch generation form hidden while the main form is cleaned and the batch
            // file is loaded, then allows it to show again at the end.
            Data.MainForm.KeepBatchGenerationFormHidden = true;
            Data.MainForm.PrepareCleanState(false);
            Data.MainForm.LoadBatchFile(_exportFilePath);

            // The loading and batch jobs start with their progress forms hidden.
            Data.LoadingForm.StartLoadingJob();
            Data.LoadingForm.Visible = false;
            Data.BatchLoadingForm.StartBatchJob();
            Data.BatchLoadingForm.Visible = false;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            Data.MainForm.KeepBatchGenerationFormHidden = false;
        }

        /// <summary> Displays if user want to start batch.\n Unvalidate choice if he wish to be certain it's what he wish to do.
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        ///</summary>
        private void DoBatchVerified(object sender, EventArgs e)
        {
            // Handler for the export-done form's action button. It asks for confirmation because
            // starting stops the running computation, and it calls DoBatch only on Yes.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            Tools.Generic.YesNoPopUp endGenPopUp = new Tools.Generic.YesNoPopUp();

            endGenPopUp.Text = translater.GetTranslateMsg(Properties.Resources.TL_Close);
            endGenPopUp.Label.Text = translater.GetTranslateMsg(Properties.Resources.TL_Perform_theses_action_will_stop_it);
            endGenPopUp.Label.Text += "\n\n" + translater.GetTranslateMsg(Properties.Resources.TL_DoYouWishToContinue);

            if(endGenPopUp.ShowDialog() == DialogResult.Yes)
            {
                DoBatch();
            }
        }

        /// <summary>
        /// Prepare a save file dialog then save batch on the provided place.
        /// This function center the generation around the sky generated by the user.
        /// Then automatically launch the exportDone form to start computing
        /// </summary>
        private void GenerateBatch(bool start = false)
        {
            // Asks for a .dlsb path, fills the batch, pushes it to the engine and waits for
            // preparation. With start true it begins computing at once; otherwise it shows the
            // export-done form, whose button can start the run later. In both cases the batch
            // generation form is hidden afterwards, and cancelling the dialog does nothing.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            SaveFileDialog dialog = new SaveFileDialog();
            string path = BaseDataRepresentation.GetInstance().DAOPath();

            #region FileDialog
            path = path.Replace("/", "\\");
            dialog.InitialDirectory = path;
            dialog.Filter = "Batch files (*.dlsb) |*.dlsb|All files (*.*)|*.*";
            dialog.DefaultExt = ".dlsb";
            dialog.AddExtension = true;
            #endregion
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(dialog.FileName + ".save"))
                    File.Delete(dialog.FileName + ".save");
                // Must start as true, because GetFullFilledExportBatch can only clear it.
                bool success = true;
                IBExportBatchData expBatch = GetFullFilledExportBatch(dialog.FileName, ref success);
                // One message covers both failures, an empty sky list or no ticked result, and
                // nothing is pushed to the engine.
                if (!success)
                {
                    new Tools.Generic.YesNoPopUp
                    {
                        Text = translater.GetTranslateMsg(Properties.Resources.TL_Close),
                        Label = { Text = translater.GetTranslateMsg(Properties.Resources.TL_BATCH_GOAL_REQUIRED) },
                        YesButton = { Text = translater.GetTranslateMsg(Properties.Resources.TL_OK) },
                        NoButton = { Visible = false }
                    }.ShowDialog();
                    return;
                }

                #region Start
                InputWrapper input = InputWrapper.GetInstance();
                OuputEventWrapper output = OuputEventWrapper.GetInstance();

                Cursor.Current = Cursors.WaitCursor;
                input.PushExportBatch(expBatch);

                // Polls every 100 ms on the UI thread until the engine signals
                // M_CMD_PREPAREBATCH_OK. The control does not respond meanwhile, and there is no
                // time limit.
                while (!output.IsEventTriggered(M_EVENT.M_CMD_PREPAREBATCH_OK))
                {
                    Thread.Sleep(100);
                }
                // _exportFilePath is set only after preparation succeeds, so DoBatch loads a
                // prepared file.
                _exportFilePath = dialog.FileName;
                _exportDir = Path.GetDirectoryName(_exportFilePath);

                if (!start)
                {
                    Vue.Export.ExportDoneForm toShow = new Export.ExportDoneForm
                    {
                        Text = translater.GetTranslateMsg(Properties.Resources.TL_GeneratedBach),
                        CloseButton = { Text = translater.GetTranslateMsg(Properties.Resources.TL_Close) }
                    };
                    // The form's extra button calls DoBatchVerified, which asks again before
                    // starting.
                    toShow.PrepareDoSomethingButton(DoBatchVerified, translater.GetTranslateMsg(Properties.Resources.TL_Start_compute));
                    toShow.ExportedPathTextBox.Text = _exportDir;
                    toShow.DefaultMessageLabel.Text = translater.GetTranslateMsg(Properties.Resources.TL_GLOBAL_EXPORT_DONE);
                    toShow.Show();
                    toShow.BringToFront();
                    toShow.Focus(); // Focus or change to main form.
                    Cursor.Current = Cursors.Default;
                    toShow.Show();
                }
                else
                {
                    // Inputs stay disabled while DoBatch loads and starts the run.
                    DisableUI();
                    DoBatch();
                    EnableUI();
                }
                Data.BatchGenerationForm.Hide();
                #endregion
            }
        }

        /// <summary>
        /// Form a threatening message asking if user is sure he want to generate a batch that will stop the running batch .\n
        /// Also depends on if the user wants to directly compute the image on dialog-.\n
        /// Will generate a repertory if confirm with list of command required for generation.
        ///</summary>
        private void _generateButton_Click(object sender, EventArgs e)
        {
            // When immediate start is ticked, a confirmation comes first, since starting stops the
            // running computation; answering No cancels everything, including the file dialog.
            // When it is unticked, the batch is generated without asking.
            if (_startRenderingAfterGenCheckBox.Checked)
            {
                Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
                Tools.Generic.YesNoPopUp endGenPopUp = new Tools.Generic.YesNoPopUp();

                endGenPopUp.Text = translater.GetTranslateMsg(Properties.Resources.TL_Close);
                endGenPopUp.Label.Text = translater.GetTranslateMsg(Properties.Resources.TL_Perform_theses_action_will_stop_it);
                endGenPopUp.Label.Text += "\n\n" + translater.GetTranslateMsg(Properties.Resources.TL_DoYouWishToContinue);

                if (endGenPopUp.ShowDialog() == DialogResult.Yes)
                {
                    GenerateBatch(true);
                }
            }
            else
            {
                GenerateBatch(false);
            }
        }

        /// <summary>
        /// NOT USED ANYMORE .\n
        /// Form a threatening message asking if user is sure he want to generate a batch that will stop the running batch and Launch batch afterward.
        ///</summary>
        private void _generateAndLaunch_Click(object sender, EventArgs e)
        {
            // Shows the same confirmation as the ticked branch of _generateButton_Click, then
            // generates and starts without checking the tick box.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            Tools.Generic.YesNoPopUp endGenPopUp = new Tools.Generic.YesNoPopUp();

            endGenPopUp.Text = translater.GetTranslateMsg(Properties.Resources.TL_Close);
            endGenPopUp.Label.Text = translater.GetTranslateMsg(Properties.Resources.TL_Perform_theses_action_will_stop_it);
            endGenPopUp.Label.Text += "\n\n" + translater.GetTranslateMsg(Properties.Resources.TL_DoYouWishToContinue);

            if (endGenPopUp.ShowDialog() == DialogResult.Yes)
            {
                GenerateBatch(true);
            }
        }

        #endregion

        #region DataGridView UI

        ///<summary>  
        /// Set ComboBox behaviors to follow checkBox states
        ///</summary>
        private void _forceFishEyeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Also called with null arguments from SpecificTranslation.
            FisheyeComboBoxEnabling();
        }

        ///<summary> 
        /// Clear GenSky List after prompting a "DO YOUR WANT TO CLEAR SKY" message
        ///</summary>
        private void _clearSkyButton_Click(object sender, EventArgs e)
        {
            // Confirmation box with No hidden and Yes labelled OK. Only Yes empties the sky grid;
            // closing the box leaves the grid unchanged.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            Tools.Generic.YesNoPopUp sureBox = new Tools.Generic.YesNoPopUp
            {
                Text = translater.GetTranslateMsg(Properties.Resources.TL_Close),
                Label = { Text = translater.GetTranslateMsg(Properties.Resources.TL_BATCH_CLEAR_SKY_LIST) },
                YesButton = { Text = translater.GetTranslateMsg(Properties.Resources.TL_OK) },
                NoButton = { Visible = false }
            };

            if(sureBox.ShowDialog() == DialogResult.Yes)
            {
                _genSkyDataGridView.Rows.Clear();
                _genSkyDataGridView.ResumeLayout();
            }
        }

        ///<summary> 
        /// Generate norm sky by using weather file (if present)
        /// Uses an OpenFileDialog to select CEN ISO 15193 weather file and Schedule workplan
        ///</summary>
        private void _dgpNormeSkyButton_Click(object sender, EventArgs e)
        {
            // Fills the sky grid for the EN 17037 analysis from a weather file. A worker thread
            // filters the parsed skies with a SkyListFiler built for M_ANALYSIS_EN1709, and
            // UpdateSkyDataGridView then shows them and records that period type.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();

            string path = Tools.PathTools.GetWeatherPath();
            _fileDialog.InitialDirectory = path;
            _fileDialog.FileName = "";
            _fileDialog.Filter = "All weather files (*.epw,*.wea)|*.epw;*wea|EnergyPlus weather files (*.epw)|*.epw|Ecotect weather file (*.wea)|*.wea|All files (*.*)|*.*";
            _fileDialog.Title = translater.GetTranslateMsg(Properties.Resources.TL_Open_weather_file);
            if (_fileDialog.ShowDialog() == DialogResult.OK)
            {
                List<IBSkyLightParameter> toReturn = LanteVia.Tools.WeatherFileParser.GetGenSkyAssociateToWeatherFile(_fileDialog.FileName, true);
                SkyListFiler filter = new SkyListFiler(M_PERIOD_TYPE.M_ANALYSIS_EN1709, true, true, 5, 1, 1, 0, 12, 31, 23);
                // The file name is recorded as soon as a file is chosen, even if the file yields
                // no sky.
                Data.BatchGenerationForm.MeteoFileName = _fileDialog.SafeFileName;                
                if(toReturn.Count > 0)
                {
                    Tools.Generic.WaitingForm waiter = new Tools.Generic.WaitingForm();
                    waiter.Show();
                    waiter.StartWaiting();
                    // The first parsed sky becomes _skySample before filtering.
                    _skySample = toReturn[0];

                    // The worker thread does the filtering while the UI thread shows the waiting
                    // form.
                    Thread runner = new Thread(() =>
                    {
                        toReturn = filter.DoFilter(toReturn);
                        Data.BatchGenerationForm.UpdateSkyDataGridView(toReturn, M_PERIOD_TYPE.M_ANALYSIS_EN1709);
                        waiter.StopWaiting();
                        // Closing the waiting form and re-enabling the controls must run on the UI
                        // thread, so both are marshalled back.
                        Data.MainForm.Invoke(new MethodInvoker(() => {
                            waiter.Close();
                            EnableUI();
                        }));
                    });
                    // Controls are disabled before the worker starts, so the worker's final
                    // EnableUI cannot run before them.
                    DisableUI();
                    runner.Start();
                }
                else
                {
                    // A file with no sky data leaves the grid as it was and shows a message.
                    Tools.Generic.PopUp noData = new Tools.Generic.PopUp();
                    string message = translater.GetTranslateMsg(Properties.Resources.TL_WEATHER_FILE_NO_DATA);

                    noData.Text = translater.GetTranslateMsg(Properties.Resources.TL_Close);
                    noData.Label.Text = message;
                    noData.OkButton.Text = translater.GetTranslateMsg(Properties.Resources.TL_OK);
                    noData.ShowDialog();
                }
            }
        }

        ///<summary> 
        /// Modify other cells so there will be only valid value
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        ///</summary> 
        private void GenSkyCellModified(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps a sky row's date cells and its GenSky string consistent after any edit: a date
            // or time edit rewrites the string, and a string edit rewrites the date cells. Events
            // for the header row or header column, which have negative indices, are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !_skyCellUpdating)
            {
                _skyCellUpdating = true;
                try {
                DataGridViewRow row = _genSkyDataGridView.Rows[e.RowIndex];
                DataGridViewTextBoxCell cellMonth = row.Cells[0] as DataGridViewTextBoxCell;
                DataGridViewTextBoxCell cellDay = row.Cells[1] as DataGridViewTextBoxCell;
                DataGridViewTextBoxCell cellHour = row.Cells[2] as DataGridViewTextBoxCell;
                DataGridViewTextBoxCell cellMinute = row.Cells[3] as DataGridViewTextBoxCell;
                DataGridViewTextBoxCell cellGenSky = row.Cells[4] as DataGridViewTextBoxCell;
                string line = cellGenSky.Value as string;

                // Rows with no sky string, or with one of seven characters or fewer, are not
                // checked, so a date typed into the new row stays as typed.
                if (line != null && line.Length > 7)
                {
                    // The row's current string supplies the previous values used to revert a bad
                    // edit.
                    IBSkyLightParameter skyLine = new IBSkyLightParameter(line);
                    bool tryConvert;

                    // For a date or time column, the edit is applied to the parsed sky and the sky
                    // string is rebuilt and checked. If the value does not parse or is rejected,
                    // the cell reverts to the previous value. Writing a cell fires this handler
                    // again; _skyCellUpdating makes those nested calls return at once.
                    if (e.ColumnIndex == 0)
                    {
                        int originalValue = skyLine.Month;
                        int userValue;

                        // Example: typing x as the month fails TryParse, and the cell goes back to
                        // the sky's month. A number that parses but makes the rebuilt sky report
                        // an error is also reverted.
                        tryConvert = int.TryParse(cellMonth.Value.ToString(), out userValue);
                        if (tryConvert)
                        {
                            skyLine.Month = userValue;
                            IBSkyLightParameter skyLight = new IBSkyLightParameter(skyLine.GetSkyString());
                            if (!skyLight.ErrorDetected())
                            {
                                cellGenSky.Value = skyLight.GetSkyString();
                            }
                            else
                            {
                                tryConvert = false;
                            }
                        }
                        if (!tryConvert)
                        {
                            cellMonth.Value = originalValue.ToString();
                        }
                    }

                    // Same steps as the month branch, for the day.
                    if (e.ColumnIndex == 1)
                    {
                        int originalValue = skyLine.Day;
                        int userValue;

                        tryConvert = int.TryParse(cellDay.Value.ToString(), out userValue);
                        if (tryConvert)
                        {
                            skyLine.Day = userValue;
                            IBSkyLightParameter skyLight = new IBSkyLightParameter(skyLine.GetSkyString());
                            if (!skyLight.ErrorDetected())
                            {
                                cellGenSky.Value = skyLight.GetSkyString();
                            }
                            else
                            {
                                tryConvert = false;
                            }
                        }
                        if (!tryConvert)
                        {
                            cellDay.Value = originalValue.ToString();
                        }
                    }

                    // Same steps as the month branch, for the hour.
                    if (e.ColumnIndex == 2)
                    {
                        int originalValue = skyLine.Hour;
                        int userValue;

                        tryConvert = int.TryParse(cellHour.Value.ToString(), out userValue);
                        if (tryConvert)
                        {
                            skyLine.Hour = userValue;
                            IBSkyLightParameter skyLight = new IBSkyLightParameter(skyLine.GetSkyString());
                            if (!skyLight.ErrorDetected())
                            {
                                cellGenSky.Value = skyLight.GetSkyString();
                            }
                            else
                            {
                                tryConvert = false;
                            }
                        }
                        if (!tryConvert)
                        {
                            cellHour.Value = originalValue.ToString();
                        }
                    }

                    // Same steps as the month branch, for the minute.
                    if (e.ColumnIndex == 3)
                    {
                        int originalValue = skyLine.Minute;
                        int userValue;

                        tryConvert = int.TryParse(cellMinute.Value.ToString(), out userValue);
                        if (tryConvert)
                        {
                            skyLine.Minute = userValue;
                            IBSkyLightParameter skyLight = new IBSkyLightParameter(skyLine.GetSkyString());
                            if (!skyLight.ErrorDetected())
                            {
                                cellGenSky.Value = skyLight.GetSkyString();
                            }
                            else
                            {
                                tryConvert = false;
                            }
                        }
                        if (!tryConvert)
                        {
                            cellMinute.Value = originalValue.ToString();
                        }
                    }

                    // Editing the string itself fills the date cells from the parsed sky; this
                    // includes the write that CopyPasteGenSkyDataGridView makes on paste.
                    if (e.ColumnIndex == 4)
                    {
                        if (!skyLine.ErrorDetected())
                        {
                            cellMonth.Value = skyLine.Month.ToString();
                            cellDay.Value = skyLine.Day.ToString();
                            cellHour.Value = skyLine.Hour.ToString();
                            cellMinute.Value = skyLine.Minute.ToString();
                        }
                        else
                        {
                            // An unparseable string marks all date cells err, and Ctrl+C then
                            // refuses to copy that row.
                            cellMonth.Value = "err";
                            cellDay.Value = "err";
                            cellHour.Value = "err";
                            cellMinute.Value = "err";
                        }
                    }
                }
                } finally { _skyCellUpdating = false; }
            }

        }

        ///<summary> 
        /// Handle user key actions inside genSky DataGridView
        /// (Copy / Paste / DeleteRow)
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        ///</summary> 
        private void CopyPasteGenSkyDataGridView(object sender, KeyEventArgs e)
        {
            // Ctrl+V appends a row holding the copied sky. Ctrl+C copies the current committed
            // row's sky unless that row is marked err. Paste and copy exclude each other, but
            // Delete is checked on its own.
            if (e.Control & e.KeyCode == Keys.V && _copyRow != "")
            {
                // Rows.Add inserts the row just before the new row, at the index the new row had.
                // Example: two skies plus the new row give Count 3, so the paste lands in row 2.
                // Writing the GenSky cell then triggers GenSkyCellModified, which fills the date
                // cells.
                int nextRow = _genSkyDataGridView.Rows.Count - 1;
                _genSkyDataGridView.Rows.Add(1);
                (_genSkyDataGridView.Rows[nextRow].Cells[4] as DataGridViewTextBoxCell).Value = _copyRow;

            }
            else if (e.Control & e.KeyCode == Keys.C  && ((_genSkyDataGridView.CurrentRow != null)) && !_genSkyDataGridView.CurrentRow.IsNewRow && (_genSkyDataGridView.CurrentRow.Cells[0] as DataGridViewTextBoxCell).Value.ToString() != "err")
            {

                // The hidden GenSky cell is the copy source, not the date cells.
                DataGridViewTextBoxCell toSave = _genSkyDataGridView.CurrentRow.Cells[4] as DataGridViewTextBoxCell;
                _copyRow = toSave.Value.ToString();
            }
            // Delete removes the whole current row regardless of which cell is selected. The
            // uncommitted new row is not removed, as the grid does not allow it.
            if (e.KeyCode == Keys.Delete && _genSkyDataGridView.CurrentRow != null && !_genSkyDataGridView.CurrentRow.IsNewRow)
                _genSkyDataGridView.Rows.Remove(_genSkyDataGridView.CurrentRow);

        }

        /// <summary>
        /// Callback when change the item selected in _paletteComboBox.
        /// if custom palette is selected a new window for opening the file is prompted
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void SelectPaletteItem(object sender, EventArgs e)
        {
            // Runs when the user commits a selection. Choosing the external palette opens a
            // project file dialog; on OK the label shows the file's name without folder or
            // extension, and _palettePath gets its path relative to the project folder. Cancelling
            // leaves the previous path and label.
            ComboBoxItem<M_BATCHCOMPUTEPALETTE> paletteChoice = _paletteComboBox.SelectedItem as ComboBoxItem<M_BATCHCOMPUTEPALETTE>;
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();

            if (paletteChoice != null && paletteChoice.Value == M_BATCHCOMPUTEPALETTE.USING_EXTERN_FILE)
            {
                string path = BaseDataRepresentation.GetInstance().DAOPath();
                path = path.Replace("/", "\\");
                _fileDialog.InitialDirectory = path;
                _fileDialog.FileName = "";
                _fileDialog.Filter = "Project files (*.dlsc) |*.dlsc";
                _fileDialog.Title = translater.GetTranslateMsg(Properties.Resources.TL_Open_palette_file);
                if (_fileDialog.ShowDialog() == DialogResult.OK)
                {
                    BaseDataRepresentation baseRep = BaseDataRepresentation.GetInstance();
                    // Example: C:\p\light.dlsc gives the label text light.
                    string palettetName = _fileDialog.FileName.Replace("\\", "/");
                    int idBeginExtract = palettetName.LastIndexOf("/") + 1;
                    int idFinishExtract = palettetName.LastIndexOf(".");

                    palettetName = palettetName.Substring(idBeginExtract, idFinishExtract - idBeginExtract);
                    _paletteFilenameLabel.Text = palettetName;
                    _paletteFilenameLabel.Visible = true;
                    palettetName = Tools.PathTools.AbsoluteToRelativePath(_fileDialog.FileName.Replace("\\", "/"), baseRep.DAOPath());
                    _palettePath = palettetName;
                }
            }
            else
            {
                // Any other choice hides the name label, and _palettePath keeps its value.
                _paletteFilenameLabel.Visible = false;
            }

        }

        ///<summary> 
        /// Callback from Form "Generation design" when asking to send the form values to batchGenerationUC list
        /// Update the dataGridView with new values
        /// <param name="data"> new list of element to print in datagrid </param>
        /// <param name="periodType"> Type of period asked by user </param>
        ///</summary> 
        public void UpdateSkyDataGridView(List<IBSkyLightParameter> data, M_PERIOD_TYPE periodType)
        {
            // Replaces the sky grid with one row per sky and records the period type. Worker
            // threads may call it, since all grid work goes through Data.MainForm.Invoke.
            BaseDataRepresentation baseRep = BaseDataRepresentation.GetInstance();

            IBSkyLightParameter parameterToSearch = baseRep.GetSkyLight();
            int currentRow = -1;
            int nbRows = data.Count;
            // Recorded on the calling thread before the grid changes.
            _lastSelectedPeriodType = periodType;

            // Invoke blocks until the rows exist and their cells are written, all on the UI
            // thread.
            Data.MainForm.Invoke(new MethodInvoker(() =>
            {
                _genSkyDataGridView.Rows.Clear();
                // An empty list leaves only the new row, which GetFullFilledExportBatch treats as
                // no sky.
                if (nbRows > 0)
                {
                    _genSkyDataGridView.Rows.Add(nbRows);
                }

                //Print all generated sky in the datagridview
                while (++currentRow < nbRows)
                {
                    // The GenSky cell is written last; its change event lets GenSkyCellModified
                    // refill the date cells from the string.
                    DataGridViewRow row = _genSkyDataGridView.Rows[currentRow];
                    string newSky = data[currentRow].GetSkyString();

                    (row.Cells[0] as DataGridViewTextBoxCell).Value = data[currentRow].Month.ToString();
                    (row.Cells[1] as DataGridViewTextBoxCell).Value = data[currentRow].Day.ToString();
                    (row.Cells[2] as DataGridViewTextBoxCell).Value = data[currentRow].Hour.ToString();
                    (row.Cells[3] as DataGridViewTextBoxCell).Value = data[currentRow].Minute.ToString();
                    (row.Cells[4] as DataGridViewTextBoxCell).Value = newSky;
                }
                _genSkyDataGridView.ResumeLayout();
            }));
        }

        ///<summary> 
        /// Callback from "Call free schedule ComputationUC" button
        /// Show "Free Schedule" event in a form.
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        ///</summary>
        private void _freeScheduleButton_Click(object sender, EventArgs e)
        {
            // Opens PeriodComputationForm without waiting for it; the handler returns at once.
            PeriodComputationForm freeSchedule = new PeriodComputationForm();
            freeSchedule.Show();
        }

        ///<summary> 
        /// Callback from "Weather Schedule" button
        /// create a file dialog with option to import only 1 file.
        /// generate weather file timed event use the 1 file selected
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        ///</summary>
        private void _weatherScheduleButton_Click(object sender, EventArgs e)
        {
            // Loads every sky from a weather file without filtering and sends them to the grid
            // with period type M_WEATHERFILE. Unlike the norm-sky handler, it leaves MeteoFileName
            // and the controls' enabled state unchanged. The designer hides this button.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            string path = BaseDataRepresentation.GetInstance().DAOPath();
            path = path.Replace("/", "\\");
            _fileDialog.InitialDirectory = path;
            _fileDialog.FileName = "";
            _fileDialog.Filter = "All weather files (*.epw,*.wea)|*.epw;*wea|EnergyPlus weather files (*.epw)|*.epw|Ecotect weather file (*.wea)|*.wea|All files (*.*)|*.*";
            _fileDialog.Title = translater.GetTranslateMsg(Properties.Resources.TL_Open_weather_file);
            if (_fileDialog.ShowDialog() == DialogResult.OK)
            {
                List<IBSkyLightParameter> toReturn = LanteVia.Tools.WeatherFileParser.GetGenSkyAssociateToWeatherFile(_fileDialog.FileName, false);

                if (toReturn.Count > 0)
                {
                    Tools.Generic.WaitingForm waiter = new Tools.Generic.WaitingForm();
                    waiter.Show();
                    waiter.StartWaiting();
                    // The grid update runs on a worker thread, and UpdateSkyDataGridView marshals
                    // it to the UI thread.
                    Thread runner = new Thread(() =>
                    {
                      Data.BatchGenerationForm.UpdateSkyDataGridView(toReturn, M_PERIOD_TYPE.M_WEATHERFILE);
                      waiter.StopWaiting();
                      Data.MainForm.Invoke(new MethodInvoker(() => {
                          waiter.Close();
                      }));
                    });
                    runner.Start();
                }
                else
                {
                    Tools.Generic.PopUp noData = new Tools.Generic.PopUp();
                    string message = translater.GetTranslateMsg(Properties.Resources.TL_WEATHER_FILE_NO_DATA);

                    noData.Text = translater.GetTranslateMsg(Properties.Resources.TL_Close);
                    noData.Label.Text = message;
                    noData.OkButton.Text = translater.GetTranslateMsg(Properties.Resources.TL_OK);
                    noData.ShowDialog();
                }
            }
        }

        #endregion

        #region NonDescribedCallback

        ///<summary> 
        /// Import Batch file to change every value of the application compute batch.
        /// Modify UI too.
        /// More a test than a functionnality for me
        /// the filename to import
        ///</summary>
        private void ThreadedBatchImport(string filename)
        {
            // Runs on a worker thread started by ImportBatchFile. It loads the batch file, applies
            // the rendering options, fisheye resolution, palette and view rows through separate
            // Invoke calls on the UI thread, and finally replaces the sky grid.
            IBBatchDAO batchdao = IBDAOSerializer.STATICLoadDataFromBatch(filename);

            Data.MainForm.Invoke(new MethodInvoker(() => {
                #region RenderingOption
                // Stored fractions become percent, so 0.95 gives 95. Values above a control's
                // Maximum are clamped to it.
                decimal stabilityGoal = (decimal)(100.0f * batchdao.StabilityGoal);
                decimal indicatorStability = (decimal)(100.0f * batchdao.IndicatorStability);
                stabilityGoal = stabilityGoal > _pixelStabilityTextBox.Maximum ? _pixelStabilityTextBox.Maximum : stabilityGoal;
                indicatorStability = indicatorStability > _indicatorStabilityNumericUpDown.Maximum ? _indicatorStabilityNumericUpDown.Maximum : indicatorStability;
                _pixelSampleTextBox.Value = batchdao.MinimumNbPass;
                _pixelStabilityTextBox.UpdateValue(stabilityGoal);
                // The combo index is the stored type plus one, so a stored 0 selects the second
                // entry, DGP.
                _stabilityIndicatorComboBox.SelectedIndex = (int)batchdao.IndicatorStabilityType + 1;
                _indicatorStabilityNumericUpDown.UpdateValue(indicatorStability);
                _forceFishEyeCheckBox.Checked = batchdao.ForceFishEye;
                _simplifiedDGPCheckBox.Checked = batchdao.SimplifiedDGP;
                ResumeLayout();
            }));

            // Reads the check box set by the Invoke above, which has already finished because
            // Invoke blocks.
            if (_forceFishEyeCheckBox.Checked)
            {
                int fisheyeCBId = 0;
                // Maps the stored width to an index in the order used by
                // InitializeFisheyeCameraResolutionComboBox. A width of 64, or any width not
                // listed, selects index 1, 64 x 64.
                switch (batchdao.FishEyeResolution.x)
                {
                    case 32: fisheyeCBId = 0; break;
                    case 128: fisheyeCBId = 2; break;
                    case 256: fisheyeCBId = 3; break;
                    case 384: fisheyeCBId = 4; break;
                    case 512: fisheyeCBId = 5; break;
                    case 768: fisheyeCBId = 6; break;
                    case 1024: fisheyeCBId = 7; break;
                    default: //64
                        fisheyeCBId = 1;
                        break;
                }

                Data.MainForm.Invoke(new MethodInvoker(() => {
                    _fisheyeResolutionComboBox.SelectedIndex = fisheyeCBId;
                }));
            }

            Data.MainForm.Invoke(new MethodInvoker(() => {
                // Starting from the current index keeps the selection when the stored palette
                // matches none of the three cases.
                int paletteId = _paletteComboBox.SelectedIndex;
                switch (batchdao.PaletteUsed)
                {
                    case M_BATCHCOMPUTEPALETTE.USING_SAVE: paletteId = 0; break;
                    case M_BATCHCOMPUTEPALETTE.USING_AUTO: paletteId = 1; break;
                    case M_BATCHCOMPUTEPALETTE.USING_EXTERN_FILE: paletteId = 2; break;
                }
                // The stored palette path is taken over even when the stored choice is not the
                // external file.
                _palettePath = batchdao.PalettePath;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so no
                // file dialog opens here.
                _paletteComboBox.SelectedIndex = paletteId;
            }));
            #endregion
            #region ViewMapping
            // Rebuilds the view rows from the file's views, using each view's name prefix and
            // ticking the result types listed in its jobs. Unlike InitialiseViewData, this sets no
            // BatchViewsData Tag on the rows.
            Data.MainForm.Invoke(new MethodInvoker(() =>
            {
                List<IBBatchViewDAO> toInsert = batchdao.GetBackupedViewData();
                int totalRow = toInsert.Count;

                _viewListDGV.Rows.Clear();
                _viewListDGV.Rows.Add(totalRow);

                for (int itt = 0; itt < totalRow; itt++)
                {
                    DataGridViewRow currentRow = _viewListDGV.Rows[itt];

                    if (currentRow.Cells.Count <= 0)
                        currentRow.CreateCells(_viewListDGV);

                    IBBatchViewDAO currentViewData = toInsert[itt];
                    DataGridViewTextBoxCell viewName = currentRow.Cells[0] as DataGridViewTextBoxCell;
                    DataGridViewCheckBoxCell lumCB = currentRow.Cells[1] as DataGridViewCheckBoxCell;
                    DataGridViewCheckBoxCell illCB = currentRow.Cells[2] as DataGridViewCheckBoxCell;
                    DataGridViewCheckBoxCell radCB = currentRow.Cells[3] as DataGridViewCheckBoxCell;

                    viewName.Value = currentViewData.GetNamePrefix();
                    lumCB.Value = false;
                    illCB.Value = false;
                    radCB.Value = false;
                    // Jobs other than the three result goals are ignored.
                    foreach (M_RENDERING_GOAL renDo in currentViewData.GetJobsToDo())
                    {
                        if (renDo == M_RENDERING_GOAL.M_PALETTE_SHOW_HDRCORRECT)
                        {
                            lumCB.Value = true;
                        }
                        else if (renDo == M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT)
                        {
                            illCB.Value = true;
                        }
                        else if (renDo == M_RENDERING_GOAL.M_PALETTE_SHOW_RADIANCE_ILLUM)
                        {
                            radCB.Value = true;
                        }
                    }

                }
            }));
            #endregion
            #region SkyGenMapping
            // Each stored GenSky string is parsed into a sky parameter for the grid.
            List<string> skyToAdd = batchdao.GetGenSkyList();
            List<IBSkyLightParameter> parameterToImport = new List<IBSkyLightParameter>();
            foreach (string currentSky in skyToAdd)
            {
                IBSkyLightParameter toAdd = new IBSkyLightParameter(currentSky);
                parameterToImport.Add(toAdd);
            }
            // This is called on the worker thread. UpdateSkyDataGridView marshals the row
            // clear, add and cell filling to the UI thread.
            Data.BatchGenerationForm.UpdateSkyDataGridView(parameterToImport, batchdao.PeriodType);
            #endregion
        }

        /// <summary>
        /// Runs the import on a worker thread while a waiting form is shown.
        /// </summary>
        private void ImportBatchFile(string filename)
        {
            LanteVia.Tools.Generic.WaitingForm waiter = new LanteVia.Tools.Generic.WaitingForm();
            DisableUI();
            waiter.Show();
            // The UI stays disabled until the worker finishes. An exception in the import is
            // logged and reported, then the UI is re-enabled and the waiting form closed.
            waiter.StartWaiting();
            Thread runner = new Thread(() =>
            {
                try
                {
                    ThreadedBatchImport(filename);
                }
                catch (Exception ex)
                {
                    LoggerWrapper.PushLog(M_LOGTYPE.M_ERROR, ex.Message + ex.StackTrace + "\n\t can't open file: " + filename);
                    Data.MainForm.Invoke(new MethodInvoker(() => Tools.ErrorMsgTools.CantOpenFileError()));
                }
                waiter.StopWaiting();

                Data.MainForm.Invoke(new MethodInvoker(() => {
                    EnableUI();
                    waiter.Close();
                }));
            });
            runner.Start();
        }

        ///<summary> 
        /// Import Batch file to change every value of the application compute batch.
        /// Modify UI too.
        /// More a test than a functionnality for me
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        ///</summary>
        private void _batchImportButton_Click(object sender, EventArgs e)
        {
            // Asks for a .dlsb file through the shared _fileDialog and imports it; cancelling
            // changes nothing.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            SaveFileDialog dialog = new SaveFileDialog();
            string path = BaseDataRepresentation.GetInstance().DAOPath();

            path = path.Replace("/", "\\");
            _fileDialog.InitialDirectory = path;
            _fileDialog.FileName = "";
            _fileDialog.Filter = "Batch files (*.dlsb) |*.dlsb|All files (*.*)|*.*";
            _fileDialog.Title = translater.GetTranslateMsg(Properties.Resources.TL_Open_batch_file);
            if (_fileDialog.ShowDialog() == DialogResult.OK)
            {
                ImportBatchFile(_fileDialog.FileName);
            }
        }

        #endregion

        #region Others
        /// <summary>
        /// Open AnalyserParameterForm form that control the image calculated during the batch generation process.
        /// </summary>
        private void _changeExportResultParameter_Click(object sender, EventArgs e)
        {
            // Opens the analyser parameter form without waiting for it and disables this control.
            // The control stays disabled until EnableUI runs again, for example through
            // AskForEnableUi.
            AnalyserResultParameterForm analyserForm = new AnalyserResultParameterForm();
            DisableUI();
            analyserForm.Show();
        }

        /// <summary>
        /// Enable UI (Ugly but it's only done this way to solve quickly)        
        /// </summary>
        public void AskForEnableUi()
        {
            // Public entry to EnableUI for code outside this control.
            EnableUI();
        }

        /// <summary>
        /// Open Help context page explaining simplifiedDGP windows
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string path = Tools.MultiLanguage.MultiLanguageTool.GetInstance().GetTranslateMsg(Properties.Resources.TL_HelpURLSimplifiedDGP);
            string assemblyFolder = Path.GetDirectoryName(Application.ExecutablePath);
            assemblyFolder = assemblyFolder.Replace('\\', '/');
            path = "file:///" + assemblyFolder + "/" + path;
            System.Diagnostics.Process.Start(path);
        }
        
        /// <summary>
        /// Reset DataGridView value for views to compute depending on what is saved in session.
        /// This will also remove probes from views if some have bees imported in the generation form.
        /// </summary>
        private void _resetViewsButton_Click(object sender, EventArgs e)
        {
            // Resets the session's export list, then rebuilds the view grid from saved views only,
            // which drops probe rows.
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();

            baseData.ResetViewToExport();
            InitialiseViewData();
        }

        /// <summary>
        /// Load a probe file chosen by the user and add its probes as views.
        /// </summary>
        private void _addProbesFromFilesAsView_Click(object sender, EventArgs e)
        {
            // Loads probes from a JSON, binary or .pts file and appends them as view rows. An
            // empty probe list, a dialog result other than OK or Cancel, or an exception while
            // loading shows the can't-open-file error; exceptions are also logged with the file
            // name.
            string path = BaseDataRepresentation.GetInstance().DAOPath();
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

            try
            {
                dialog.InitialDirectory = path;
                dialog.FileName = "";
                dialog.Filter = "JSON probe file (*.dlsbplj) |*.dlsbplj|Binary probe file (*.dlsbplb) |*.dlsbplb|DLight probe File (*.pts) |*.pts";
                // The dialog is shown modally over the batch generation form.
                DialogResult result = dialog.ShowDialog(Data.BatchGenerationForm);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    IBProbeListDAO data = new IBProbeListDAO();

                    IBDAOSerializer.STATICLoadProbeData(dialog.FileName, data);
                    if (data.ProbeList.Count == 0)
                        Tools.ErrorMsgTools.CantOpenFileError();
                    else
                        AddProbesListToView(data);
                }
                else if (result != System.Windows.Forms.DialogResult.Cancel)
                {
                    Tools.ErrorMsgTools.CantOpenFileError();
                }
            }
            catch (Exception ex)
            {
                string log = ex.Message + ex.StackTrace;
                log += "\n\t can't open file: " + dialog.FileName;
                LoggerWrapper.PushLog(M_LOGTYPE.M_ERROR, log);
                Tools.ErrorMsgTools.CantOpenFileError();
            }
        }

        /// <summary>
        /// Obvious, add probe to views
        /// </summary>
        private void AddProbesListToView(IBProbeListDAO dataToAdd)
        {
            // Appends one row per probe after the existing rows, with luminance ticked and a
            // BatchViewsData of type PROBES in its Tag, and registers each probe with the session
            // export list. The list must not be empty, since Rows.Add needs a count of at least
            // one; the click handler checks this.
            Tools.MultiLanguage.MultiLanguageTool translater = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
            string tooltipText = translater.GetTranslateMsg(Properties.Resources.TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP);

            #region ExportBatchView
            int totalRow = dataToAdd.ProbeList.Count;
            int currentRowIndex = -1;
            int lastRow = _viewListDGV.Rows.Count;

            _viewListDGV.Rows.Add(totalRow);

            while (++currentRowIndex < totalRow)
            {
                // Example: with three rows already present, probe 0 goes to row 3 and probe 1 to
                // row 4.
                DataGridViewRow currentRow = _viewListDGV.Rows[currentRowIndex + lastRow];
                IBBatchProbeDAO currentData = dataToAdd.ProbeList[currentRowIndex];
                BatchViewsData currentViewData = new BatchViewsData();
                int currentCellIndex = -1;

                //If no cells then add event values on the row
                if (currentRow.Cells.Count <= 0)
                    currentRow.CreateCells(_viewListDGV);

                currentViewData.Type = BATCHVIEW_TYPE.PROBES;
                currentViewData.Name = currentData.Name;
                currentViewData.RenderLuminance = true;
                currentViewData.RenderIlluminance = false;
                currentViewData.RenderRadianceIlluminance = false;
                (currentRow.Cells[++currentCellIndex] as DataGridViewTextBoxCell).Value = currentData.Name;
                currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                (currentRow.Cells[++currentCellIndex] as DataGridViewCheckBoxCell).Value = true;
                currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                (currentRow.Cells[++currentCellIndex] as DataGridViewCheckBoxCell).Value = false;
                currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                (currentRow.Cells[++currentCellIndex] as DataGridViewCheckBoxCell).Value = false;
                currentRow.Cells[currentCellIndex].ToolTipText = tooltipText;
                currentRow.Tag = currentViewData;
                baseData.AddProbeViewDataToExport(currentData);
            }
            #endregion

            // Enables the controls even when the grid showed the no-view message before the probes
            // were added.
            EnableUI();
            _viewListDGV.ResumeLayout();
        }
        #endregion
    }
}
