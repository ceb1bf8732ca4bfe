namespace LanteVia.Vue.Main {
    partial class BatchGenerationUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._viewListDGV = new System.Windows.Forms.DataGridView();
            this._viewNameDGVCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._luminanceDGVCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._illuminanceDGVCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._radIlluminanceDGVCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._generateButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._genSkyDataGridView = new System.Windows.Forms.DataGridView();
            this._genSkyMonthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._genSkyDayColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._genSkyHourColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._genSkyMinuteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._genSkyCmdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._pixelSampleTextBox = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._stabilityIndicatorComboBox = new System.Windows.Forms.ComboBox();
            this._fisheyeResolutionComboBox = new System.Windows.Forms.ComboBox();
            this._forceFishEyeCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this._clearSkyButton = new System.Windows.Forms.Button();
            this._dgpNormeSkyButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this._paletteComboBox = new System.Windows.Forms.ComboBox();
            this._paletteFilenameLabel = new System.Windows.Forms.Label();
            this._fileDialog = new System.Windows.Forms.OpenFileDialog();
            this._freeScheduleButton = new System.Windows.Forms.Button();
            this._weatherScheduleButton = new System.Windows.Forms.Button();
            this._batchImportButton = new System.Windows.Forms.Button();
            this._startRenderingAfterGenCheckBox = new System.Windows.Forms.CheckBox();
            this._simplifiedDGPCheckBox = new System.Windows.Forms.CheckBox();
            this._changeExportResultParameter = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this._resetViewsButton = new System.Windows.Forms.Button();
            this._addProbesFromFilesAsView = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._indicatorStabilityNumericUpDown = new LanteVia.Vue.Generic.PercentNumericUpDown();
            this._pixelStabilityTextBox = new LanteVia.Vue.Generic.PercentNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._viewListDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._genSkyDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pixelSampleTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._indicatorStabilityNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pixelStabilityTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _viewListDGV
            // 
            this._viewListDGV.AllowUserToAddRows = false;
            this._viewListDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._viewListDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._viewListDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._viewNameDGVCol,
            this._luminanceDGVCol,
            this._illuminanceDGVCol,
            this._radIlluminanceDGVCol});
            this._viewListDGV.Location = new System.Drawing.Point(3, 186);
            this._viewListDGV.Name = "_viewListDGV";
            this._viewListDGV.Size = new System.Drawing.Size(832, 234);
            this._viewListDGV.TabIndex = 0;
            // 
            // _viewNameDGVCol
            // 
            this._viewNameDGVCol.HeaderText = "View Name";
            this._viewNameDGVCol.Name = "_viewNameDGVCol";
            this._viewNameDGVCol.ReadOnly = true;
            this._viewNameDGVCol.Width = 250;
            // 
            // _luminanceDGVCol
            // 
            this._luminanceDGVCol.HeaderText = "Luminance";
            this._luminanceDGVCol.Name = "_luminanceDGVCol";
            // 
            // _illuminanceDGVCol
            // 
            this._illuminanceDGVCol.HeaderText = "Illuminance";
            this._illuminanceDGVCol.Name = "_illuminanceDGVCol";
            // 
            // _radIlluminanceDGVCol
            // 
            this._radIlluminanceDGVCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._radIlluminanceDGVCol.HeaderText = "Radiance Illuminance";
            this._radIlluminanceDGVCol.Name = "_radIlluminanceDGVCol";
            this._radIlluminanceDGVCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _generateButton
            // 
            this._generateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._generateButton.Location = new System.Drawing.Point(3, 582);
            this._generateButton.Name = "_generateButton";
            this._generateButton.Size = new System.Drawing.Size(184, 23);
            this._generateButton.TabIndex = 2;
            this._generateButton.Tag = "TL_Generate_Batch";
            this._generateButton.Text = "Generate";
            this._generateButton.UseVisualStyleBackColor = true;
            this._generateButton.Click += new System.EventHandler(this._generateButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 13);
            this.label1.TabIndex = 3;
            this.label1.Tag = "TL_Minimum_rendering_sample";
            this.label1.Text = "Minimum computation of the complete picture";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 4;
            this.label2.Tag = "TL_Pixel_minimum_stability";
            this.label2.Text = "Minimum pixel stability";
            // 
            // _genSkyDataGridView
            // 
            this._genSkyDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._genSkyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._genSkyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._genSkyMonthColumn,
            this._genSkyDayColumn,
            this._genSkyHourColumn,
            this._genSkyMinuteColumn,
            this._genSkyCmdColumn});
            this._genSkyDataGridView.Location = new System.Drawing.Point(3, 455);
            this._genSkyDataGridView.Name = "_genSkyDataGridView";
            this._genSkyDataGridView.Size = new System.Drawing.Size(832, 121);
            this._genSkyDataGridView.TabIndex = 7;
            this._genSkyDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GenSkyCellModified);
            this._genSkyDataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CopyPasteGenSkyDataGridView);
            // 
            // _genSkyMonthColumn
            // 
            this._genSkyMonthColumn.HeaderText = "Month";
            this._genSkyMonthColumn.Name = "_genSkyMonthColumn";
            this._genSkyMonthColumn.Width = 82;
            // 
            // _genSkyDayColumn
            // 
            this._genSkyDayColumn.HeaderText = "Day";
            this._genSkyDayColumn.Name = "_genSkyDayColumn";
            this._genSkyDayColumn.Width = 84;
            // 
            // _genSkyHourColumn
            // 
            this._genSkyHourColumn.HeaderText = "Hour";
            this._genSkyHourColumn.Name = "_genSkyHourColumn";
            this._genSkyHourColumn.Width = 84;
            // 
            // _genSkyMinuteColumn
            // 
            this._genSkyMinuteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._genSkyMinuteColumn.FillWeight = 83.33334F;
            this._genSkyMinuteColumn.HeaderText = "Minute";
            this._genSkyMinuteColumn.MinimumWidth = 82;
            this._genSkyMinuteColumn.Name = "_genSkyMinuteColumn";
            // 
            // _genSkyCmdColumn
            // 
            this._genSkyCmdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._genSkyCmdColumn.FillWeight = 116.6667F;
            this._genSkyCmdColumn.HeaderText = "GenSky";
            this._genSkyCmdColumn.MinimumWidth = 250;
            this._genSkyCmdColumn.Name = "_genSkyCmdColumn";
            // 
            // _pixelSampleTextBox
            // 
            this._pixelSampleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pixelSampleTextBox.Location = new System.Drawing.Point(677, 4);
            this._pixelSampleTextBox.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this._pixelSampleTextBox.Name = "_pixelSampleTextBox";
            this._pixelSampleTextBox.Size = new System.Drawing.Size(158, 20);
            this._pixelSampleTextBox.TabIndex = 8;
            this._pixelSampleTextBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 13);
            this.label3.TabIndex = 10;
            this.label3.Tag = "TL_Indicator_minimum_stability";
            this.label3.Text = "Minimum stability for indicators";
            // 
            // _stabilityIndicatorComboBox
            // 
            this._stabilityIndicatorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._stabilityIndicatorComboBox.FormattingEnabled = true;
            this._stabilityIndicatorComboBox.Location = new System.Drawing.Point(513, 56);
            this._stabilityIndicatorComboBox.Name = "_stabilityIndicatorComboBox";
            this._stabilityIndicatorComboBox.Size = new System.Drawing.Size(158, 21);
            this._stabilityIndicatorComboBox.TabIndex = 12;
            this._stabilityIndicatorComboBox.Visible = false;
            // 
            // _fisheyeResolutionComboBox
            // 
            this._fisheyeResolutionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._fisheyeResolutionComboBox.Enabled = false;
            this._fisheyeResolutionComboBox.FormattingEnabled = true;
            this._fisheyeResolutionComboBox.Location = new System.Drawing.Point(677, 82);
            this._fisheyeResolutionComboBox.Name = "_fisheyeResolutionComboBox";
            this._fisheyeResolutionComboBox.Size = new System.Drawing.Size(158, 21);
            this._fisheyeResolutionComboBox.TabIndex = 13;
            // 
            // _forceFishEyeCheckBox
            // 
            this._forceFishEyeCheckBox.AutoSize = true;
            this._forceFishEyeCheckBox.Location = new System.Drawing.Point(3, 84);
            this._forceFishEyeCheckBox.Name = "_forceFishEyeCheckBox";
            this._forceFishEyeCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._forceFishEyeCheckBox.Size = new System.Drawing.Size(222, 17);
            this._forceFishEyeCheckBox.TabIndex = 15;
            this._forceFishEyeCheckBox.Tag = "TL_ForceFisheye";
            this._forceFishEyeCheckBox.Text = "Forcer le rendu avec une camera Fisheye";
            this._forceFishEyeCheckBox.UseVisualStyleBackColor = true;
            this._forceFishEyeCheckBox.CheckedChanged += new System.EventHandler(this._forceFishEyeCheckBox_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(614, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 16;
            this.label4.Tag = "TL_Resolution";
            this.label4.Text = "Resolution";
            // 
            // _clearSkyButton
            // 
            this._clearSkyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._clearSkyButton.BackgroundImage = global::LanteVia.Properties.Resources.Clear;
            this._clearSkyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._clearSkyButton.Location = new System.Drawing.Point(4, 426);
            this._clearSkyButton.Name = "_clearSkyButton";
            this._clearSkyButton.Size = new System.Drawing.Size(23, 23);
            this._clearSkyButton.TabIndex = 17;
            this._clearSkyButton.UseVisualStyleBackColor = true;
            this._clearSkyButton.Click += new System.EventHandler(this._clearSkyButton_Click);
            // 
            // _dgpNormeSkyButton
            // 
            this._dgpNormeSkyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._dgpNormeSkyButton.Location = new System.Drawing.Point(33, 426);
            this._dgpNormeSkyButton.Name = "_dgpNormeSkyButton";
            this._dgpNormeSkyButton.Size = new System.Drawing.Size(97, 23);
            this._dgpNormeSkyButton.TabIndex = 18;
            this._dgpNormeSkyButton.Text = "EN 17037:2018";
            this._dgpNormeSkyButton.UseVisualStyleBackColor = true;
            this._dgpNormeSkyButton.Click += new System.EventHandler(this._dgpNormeSkyButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 19;
            this.label5.Tag = "TL_BatchPalette";
            this.label5.Text = "Palette";
            // 
            // _paletteComboBox
            // 
            this._paletteComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._paletteComboBox.FormattingEnabled = true;
            this._paletteComboBox.Location = new System.Drawing.Point(677, 109);
            this._paletteComboBox.Name = "_paletteComboBox";
            this._paletteComboBox.Size = new System.Drawing.Size(158, 21);
            this._paletteComboBox.TabIndex = 20;
            this._paletteComboBox.SelectionChangeCommitted += new System.EventHandler(this.SelectPaletteItem);
            // 
            // _paletteFilenameLabel
            // 
            this._paletteFilenameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._paletteFilenameLabel.AutoEllipsis = true;
            this._paletteFilenameLabel.Location = new System.Drawing.Point(513, 112);
            this._paletteFilenameLabel.Name = "_paletteFilenameLabel";
            this._paletteFilenameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._paletteFilenameLabel.Size = new System.Drawing.Size(158, 13);
            this._paletteFilenameLabel.TabIndex = 21;
            this._paletteFilenameLabel.Tag = "";
            this._paletteFilenameLabel.Text = "FileName";
            this._paletteFilenameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._paletteFilenameLabel.Visible = false;
            // 
            // _freeScheduleButton
            // 
            this._freeScheduleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._freeScheduleButton.Location = new System.Drawing.Point(136, 426);
            this._freeScheduleButton.Name = "_freeScheduleButton";
            this._freeScheduleButton.Size = new System.Drawing.Size(97, 23);
            this._freeScheduleButton.TabIndex = 22;
            this._freeScheduleButton.Tag = "TL_FreeSchedule";
            this._freeScheduleButton.Text = "Horaire Libre";
            this._freeScheduleButton.UseVisualStyleBackColor = true;
            this._freeScheduleButton.Click += new System.EventHandler(this._freeScheduleButton_Click);
            // 
            // _weatherScheduleButton
            // 
            this._weatherScheduleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._weatherScheduleButton.Location = new System.Drawing.Point(239, 426);
            this._weatherScheduleButton.Name = "_weatherScheduleButton";
            this._weatherScheduleButton.Size = new System.Drawing.Size(97, 23);
            this._weatherScheduleButton.TabIndex = 23;
            this._weatherScheduleButton.Tag = "TL_Weather_File";
            this._weatherScheduleButton.Text = "Fichier Météo";
            this._weatherScheduleButton.UseVisualStyleBackColor = true;
            this._weatherScheduleButton.Visible = false;
            this._weatherScheduleButton.Click += new System.EventHandler(this._weatherScheduleButton_Click);
            // 
            // _batchImportButton
            // 
            this._batchImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._batchImportButton.Location = new System.Drawing.Point(677, 582);
            this._batchImportButton.Name = "_batchImportButton";
            this._batchImportButton.Size = new System.Drawing.Size(158, 23);
            this._batchImportButton.TabIndex = 25;
            this._batchImportButton.Tag = "TL_BatchImportButton";
            this._batchImportButton.Text = "Importer un fichier de calcul";
            this._batchImportButton.UseVisualStyleBackColor = true;
            this._batchImportButton.Click += new System.EventHandler(this._batchImportButton_Click);
            // 
            // _startRenderingAfterGenCheckBox
            // 
            this._startRenderingAfterGenCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._startRenderingAfterGenCheckBox.AutoSize = true;
            this._startRenderingAfterGenCheckBox.Checked = true;
            this._startRenderingAfterGenCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._startRenderingAfterGenCheckBox.Location = new System.Drawing.Point(193, 586);
            this._startRenderingAfterGenCheckBox.Name = "_startRenderingAfterGenCheckBox";
            this._startRenderingAfterGenCheckBox.Size = new System.Drawing.Size(290, 17);
            this._startRenderingAfterGenCheckBox.TabIndex = 26;
            this._startRenderingAfterGenCheckBox.Tag = "TL_Start_rendering_immediatly_after_the_generation";
            this._startRenderingAfterGenCheckBox.Text = "Démarrer les calculs immédiatement après la génération.";
            this._startRenderingAfterGenCheckBox.UseVisualStyleBackColor = true;
            // 
            // _indicatorStabilityNumericUpDown
            // 
            this._indicatorStabilityNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._indicatorStabilityNumericUpDown.DecimalPlaces = 1;
            this._indicatorStabilityNumericUpDown.Location = new System.Drawing.Point(677, 56);
            this._indicatorStabilityNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this._indicatorStabilityNumericUpDown.Name = "_indicatorStabilityNumericUpDown";
            this._indicatorStabilityNumericUpDown.Size = new System.Drawing.Size(158, 20);
            this._indicatorStabilityNumericUpDown.TabIndex = 27;
            // 
            // _pixelStabilityTextBox
            // 
            this._pixelStabilityTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pixelStabilityTextBox.DecimalPlaces = 1;
            this._pixelStabilityTextBox.Location = new System.Drawing.Point(677, 30);
            this._pixelStabilityTextBox.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this._pixelStabilityTextBox.Name = "_pixelStabilityTextBox";
            this._pixelStabilityTextBox.Size = new System.Drawing.Size(158, 20);
            this._pixelStabilityTextBox.TabIndex = 28;
            // 
            // _simplifiedDGPCheckBox
            // 
            this._simplifiedDGPCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._simplifiedDGPCheckBox.AutoSize = true;
            this._simplifiedDGPCheckBox.Location = new System.Drawing.Point(820, 137);
            this._simplifiedDGPCheckBox.Name = "_simplifiedDGPCheckBox";
            this._simplifiedDGPCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._simplifiedDGPCheckBox.Size = new System.Drawing.Size(15, 14);
            this._simplifiedDGPCheckBox.TabIndex = 29;
            this._simplifiedDGPCheckBox.Tag = "";
            this._simplifiedDGPCheckBox.UseVisualStyleBackColor = true;
            // 
            // _changeExportResultParameter
            // 
            this._changeExportResultParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._changeExportResultParameter.Location = new System.Drawing.Point(513, 582);
            this._changeExportResultParameter.Name = "_changeExportResultParameter";
            this._changeExportResultParameter.Size = new System.Drawing.Size(158, 23);
            this._changeExportResultParameter.TabIndex = 30;
            this._changeExportResultParameter.Tag = "TL_AnalyserParameterButton";
            this._changeExportResultParameter.Text = "Result parameter";
            this._changeExportResultParameter.UseVisualStyleBackColor = true;
            this._changeExportResultParameter.Click += new System.EventHandler(this._changeExportResultParameter_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(4, 137);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(55, 13);
            this.linkLabel1.TabIndex = 31;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Tag = "TL_UseSimplifiedDGPComputationValue";
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // _resetViewsButton
            // 
            this._resetViewsButton.BackgroundImage = global::LanteVia.Properties.Resources.Clear;
            this._resetViewsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._resetViewsButton.Location = new System.Drawing.Point(33, 157);
            this._resetViewsButton.Name = "_resetViewsButton";
            this._resetViewsButton.Size = new System.Drawing.Size(23, 23);
            this._resetViewsButton.TabIndex = 33;
            this._resetViewsButton.UseVisualStyleBackColor = true;
            this._resetViewsButton.Click += new System.EventHandler(this._resetViewsButton_Click);
            // 
            // _addProbesFromFilesAsView
            // 
            this._addProbesFromFilesAsView.BackgroundImage = global::LanteVia.Properties.Resources.import;
            this._addProbesFromFilesAsView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._addProbesFromFilesAsView.Location = new System.Drawing.Point(4, 157);
            this._addProbesFromFilesAsView.Name = "_addProbesFromFilesAsView";
            this._addProbesFromFilesAsView.Size = new System.Drawing.Size(23, 23);
            this._addProbesFromFilesAsView.TabIndex = 34;
            this._addProbesFromFilesAsView.UseVisualStyleBackColor = true;
            this._addProbesFromFilesAsView.Click += new System.EventHandler(this._addProbesFromFilesAsView_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "View Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Luminance";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "Illuminance";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewCheckBoxColumn3.HeaderText = "Radiance Illuminance";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "GenSky";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Day";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 50;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Hour";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 50;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.FillWeight = 83.33334F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Minute";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 82;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.FillWeight = 116.6667F;
            this.dataGridViewTextBoxColumn6.HeaderText = "GenSky";
            this.dataGridViewTextBoxColumn6.MinimumWidth = 350;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // BatchGenerationUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._addProbesFromFilesAsView);
            this.Controls.Add(this._resetViewsButton);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this._changeExportResultParameter);
            this.Controls.Add(this._simplifiedDGPCheckBox);
            this.Controls.Add(this._startRenderingAfterGenCheckBox);
            this.Controls.Add(this._batchImportButton);
            this.Controls.Add(this._weatherScheduleButton);
            this.Controls.Add(this._freeScheduleButton);
            this.Controls.Add(this._paletteFilenameLabel);
            this.Controls.Add(this._paletteComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._dgpNormeSkyButton);
            this.Controls.Add(this._clearSkyButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._forceFishEyeCheckBox);
            this.Controls.Add(this._fisheyeResolutionComboBox);
            this.Controls.Add(this._stabilityIndicatorComboBox);
            this.Controls.Add(this._indicatorStabilityNumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._pixelStabilityTextBox);
            this.Controls.Add(this._pixelSampleTextBox);
            this.Controls.Add(this._genSkyDataGridView);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._generateButton);
            this.Controls.Add(this._viewListDGV);
            this.MinimumSize = new System.Drawing.Size(650, 579);
            this.Name = "BatchGenerationUC";
            this.Size = new System.Drawing.Size(838, 608);
            ((System.ComponentModel.ISupportInitialize)(this._viewListDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._genSkyDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pixelSampleTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._indicatorStabilityNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pixelStabilityTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView _viewListDGV;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.Button _generateButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn _viewNameDGVCol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _luminanceDGVCol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _illuminanceDGVCol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _radIlluminanceDGVCol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView _genSkyDataGridView;
        private System.Windows.Forms.NumericUpDown _pixelSampleTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox _stabilityIndicatorComboBox;
        private System.Windows.Forms.ComboBox _fisheyeResolutionComboBox;
        private System.Windows.Forms.CheckBox _forceFishEyeCheckBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _clearSkyButton;
        private System.Windows.Forms.Button _dgpNormeSkyButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox _paletteComboBox;
        private System.Windows.Forms.Label _paletteFilenameLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _genSkyMonthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _genSkyDayColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _genSkyHourColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _genSkyMinuteColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _genSkyCmdColumn;
        private System.Windows.Forms.OpenFileDialog _fileDialog;
        private System.Windows.Forms.Button _freeScheduleButton;
        private System.Windows.Forms.Button _weatherScheduleButton;
        private System.Windows.Forms.Button _batchImportButton;
        private System.Windows.Forms.CheckBox _startRenderingAfterGenCheckBox;
        private LanteVia.Vue.Generic.PercentNumericUpDown _indicatorStabilityNumericUpDown;
        private LanteVia.Vue.Generic.PercentNumericUpDown _pixelStabilityTextBox;
        private System.Windows.Forms.CheckBox _simplifiedDGPCheckBox;
        private System.Windows.Forms.Button _changeExportResultParameter;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button _resetViewsButton;
        private System.Windows.Forms.Button _addProbesFromFilesAsView;
    }
}
