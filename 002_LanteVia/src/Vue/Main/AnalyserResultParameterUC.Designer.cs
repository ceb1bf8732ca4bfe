namespace LanteVia.Vue.Main
{
    partial class AnalyserResultParameterUC
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._dgpLimitDataGridView = new System.Windows.Forms.DataGridView();
            this._dgpLimitCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._dgpValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dgpColorColumn = new LanteVia.Vue.ProbeView.ColorColumn();
            this.label1 = new System.Windows.Forms.Label();
            this._maxDgpValueTextBox = new System.Windows.Forms.TextBox();
            this._addDgpColorButton = new System.Windows.Forms.Button();
            this._dgpValueToAddNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this._timeLimitValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._addTimeValueButton = new System.Windows.Forms.Button();
            this._timeLimitDataGridView = new System.Windows.Forms.DataGridView();
            this._timeLimitCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._timeValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._timeColorColumn = new LanteVia.Vue.ProbeView.ColorColumn();
            this._saveButton = new System.Windows.Forms.Button();
            this._resetParametersButton = new System.Windows.Forms.Button();
            this._timeColorPicker = new LanteVia.Tools.Generic.ColorPicker();
            this._dgpColorPickup = new LanteVia.Tools.Generic.ColorPicker();
            this._timePercentNumUpDown = new LanteVia.Vue.Generic.PercentNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._dgpLimitDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgpValueToAddNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeLimitDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timePercentNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // _dgpLimitDataGridView
            // 
            this._dgpLimitDataGridView.AllowUserToAddRows = false;
            this._dgpLimitDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dgpLimitDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dgpLimitDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._dgpLimitCheckBoxColumn,
            this._dgpValueColumn,
            this._dgpColorColumn});
            this._dgpLimitDataGridView.Location = new System.Drawing.Point(0, 57);
            this._dgpLimitDataGridView.Name = "_dgpLimitDataGridView";
            this._dgpLimitDataGridView.Size = new System.Drawing.Size(424, 214);
            this._dgpLimitDataGridView.TabIndex = 1;
            this._dgpLimitDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgpLimitDataGridView_CellClick);
            this._dgpLimitDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this._dgpLimitDataGridView_CellPainting);
            this._dgpLimitDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dgpLimitDataGridView_CellValueChanged);
            this._dgpLimitDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this._dgpLimitDataGridView_CurrentCellDirtyStateChanged);
            this._dgpLimitDataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this._dgpLimitDataGridView_KeyUp);
            // 
            // _dgpLimitCheckBoxColumn
            // 
            this._dgpLimitCheckBoxColumn.HeaderText = "DGP Limit";
            this._dgpLimitCheckBoxColumn.Name = "_dgpLimitCheckBoxColumn";
            this._dgpLimitCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._dgpLimitCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // _dgpValueColumn
            // 
            this._dgpValueColumn.HeaderText = "Value";
            this._dgpValueColumn.Name = "_dgpValueColumn";
            this._dgpValueColumn.ReadOnly = true;
            // 
            // _dgpColorColumn
            // 
            this._dgpColorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._dgpColorColumn.HeaderText = "Color";
            this._dgpColorColumn.Name = "_dgpColorColumn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 2;
            this.label1.Tag = "TL_DGPLimitValueForAnalysis";
            this.label1.Text = "MAx val DgP";
            // 
            // _maxDgpValueTextBox
            // 
            this._maxDgpValueTextBox.Enabled = false;
            this._maxDgpValueTextBox.Location = new System.Drawing.Point(321, 4);
            this._maxDgpValueTextBox.Name = "_maxDgpValueTextBox";
            this._maxDgpValueTextBox.Size = new System.Drawing.Size(100, 20);
            this._maxDgpValueTextBox.TabIndex = 3;
            // 
            // _addDgpColorButton
            // 
            this._addDgpColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._addDgpColorButton.BackgroundImage = global::LanteVia.Properties.Resources.Plus;
            this._addDgpColorButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._addDgpColorButton.Location = new System.Drawing.Point(398, 30);
            this._addDgpColorButton.Name = "_addDgpColorButton";
            this._addDgpColorButton.Size = new System.Drawing.Size(23, 23);
            this._addDgpColorButton.TabIndex = 4;
            this._addDgpColorButton.UseVisualStyleBackColor = true;
            this._addDgpColorButton.Click += new System.EventHandler(this._addDgpColorButton_Click);
            // 
            // _dgpValueToAddNumUpDown
            // 
            this._dgpValueToAddNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._dgpValueToAddNumUpDown.DecimalPlaces = 2;
            this._dgpValueToAddNumUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._dgpValueToAddNumUpDown.Location = new System.Drawing.Point(321, 31);
            this._dgpValueToAddNumUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._dgpValueToAddNumUpDown.Name = "_dgpValueToAddNumUpDown";
            this._dgpValueToAddNumUpDown.Size = new System.Drawing.Size(71, 20);
            this._dgpValueToAddNumUpDown.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 7;
            this.label2.Tag = "TL_AddDgpColorValue";
            this.label2.Text = "AdD DgP Valu";
            // 
            // _timeLimitValue
            // 
            this._timeLimitValue.Enabled = false;
            this._timeLimitValue.Location = new System.Drawing.Point(321, 277);
            this._timeLimitValue.Name = "_timeLimitValue";
            this._timeLimitValue.Size = new System.Drawing.Size(100, 20);
            this._timeLimitValue.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 280);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 13);
            this.label3.TabIndex = 8;
            this.label3.Tag = "TL_TimeLimitValueForAnalyses";
            this.label3.Text = "Time period factor for analysis";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 306);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 13;
            this.label4.Tag = "TL_AddTimeColorValue";
            this.label4.Text = "AdD time Valu";
            // 
            // _addTimeValueButton
            // 
            this._addTimeValueButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._addTimeValueButton.BackgroundImage = global::LanteVia.Properties.Resources.Plus;
            this._addTimeValueButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._addTimeValueButton.Location = new System.Drawing.Point(398, 303);
            this._addTimeValueButton.Name = "_addTimeValueButton";
            this._addTimeValueButton.Size = new System.Drawing.Size(23, 23);
            this._addTimeValueButton.TabIndex = 10;
            this._addTimeValueButton.UseVisualStyleBackColor = true;
            this._addTimeValueButton.Click += new System.EventHandler(this._addTimeValueButton_Click);
            // 
            // _timeLimitDataGridView
            // 
            this._timeLimitDataGridView.AllowUserToAddRows = false;
            this._timeLimitDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._timeLimitDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._timeLimitDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._timeLimitCheckBoxColumn,
            this._timeValueColumn,
            this._timeColorColumn});
            this._timeLimitDataGridView.Location = new System.Drawing.Point(0, 330);
            this._timeLimitDataGridView.Name = "_timeLimitDataGridView";
            this._timeLimitDataGridView.Size = new System.Drawing.Size(424, 129);
            this._timeLimitDataGridView.TabIndex = 14;
            this._timeLimitDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._timeLimitDataGridView_CellClick);
            this._timeLimitDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this._timeLimitDataGridView_CellPainting);
            this._timeLimitDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._timeLimitDataGridView_CellValueChanged);
            this._timeLimitDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this._timeLimitDataGridView_CurrentCellDirtyStateChanged);
            this._timeLimitDataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this._timeLimitDataGridView_KeyUp);
            // 
            // _timeLimitCheckBoxColumn
            // 
            this._timeLimitCheckBoxColumn.HeaderText = "Time Limit";
            this._timeLimitCheckBoxColumn.Name = "_timeLimitCheckBoxColumn";
            this._timeLimitCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._timeLimitCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // _timeValueColumn
            // 
            this._timeValueColumn.HeaderText = "Value";
            this._timeValueColumn.Name = "_timeValueColumn";
            this._timeValueColumn.ReadOnly = true;
            // 
            // _timeColorColumn
            // 
            this._timeColorColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._timeColorColumn.HeaderText = "Color";
            this._timeColorColumn.Name = "_timeColorColumn";
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(3, 465);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 16;
            this._saveButton.Tag = "TL_SaveAnalyseExportColor";
            this._saveButton.Text = "sAvE";
            this._saveButton.UseVisualStyleBackColor = true;
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _resetParametersButton
            // 
            this._resetParametersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._resetParametersButton.Location = new System.Drawing.Point(346, 465);
            this._resetParametersButton.Name = "_resetParametersButton";
            this._resetParametersButton.Size = new System.Drawing.Size(75, 23);
            this._resetParametersButton.TabIndex = 17;
            this._resetParametersButton.Tag = "TL_ResetAnalyseColor";
            this._resetParametersButton.Text = "rEsEt paRAMeters";
            this._resetParametersButton.UseVisualStyleBackColor = true;
            this._resetParametersButton.Click += new System.EventHandler(this._resetParametersButton_Click);
            // 
            // _timeColorPicker
            // 
            this._timeColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._timeColorPicker.Color = System.Drawing.Color.SaddleBrown;
            this._timeColorPicker.ForeColor = System.Drawing.SystemColors.ControlText;
            this._timeColorPicker.Location = new System.Drawing.Point(243, 303);
            this._timeColorPicker.Name = "_timeColorPicker";
            this._timeColorPicker.Size = new System.Drawing.Size(72, 21);
            this._timeColorPicker.TabIndex = 20;
            // 
            // _dgpColorPickup
            // 
            this._dgpColorPickup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._dgpColorPickup.Color = System.Drawing.Color.Coral;
            this._dgpColorPickup.ForeColor = System.Drawing.SystemColors.ControlText;
            this._dgpColorPickup.Location = new System.Drawing.Point(243, 31);
            this._dgpColorPickup.Name = "_dgpColorPickup";
            this._dgpColorPickup.Size = new System.Drawing.Size(72, 21);
            this._dgpColorPickup.TabIndex = 21;
            // 
            // _timePercentNumUpDown
            // 
            this._timePercentNumUpDown.Location = new System.Drawing.Point(322, 303);
            this._timePercentNumUpDown.Name = "_timePercentNumUpDown";
            this._timePercentNumUpDown.Size = new System.Drawing.Size(70, 20);
            this._timePercentNumUpDown.TabIndex = 22;
            // 
            // AnalyserResultParameterUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._timePercentNumUpDown);
            this.Controls.Add(this._dgpColorPickup);
            this.Controls.Add(this._timeColorPicker);
            this.Controls.Add(this._resetParametersButton);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._timeLimitDataGridView);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._addTimeValueButton);
            this.Controls.Add(this._timeLimitValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._dgpValueToAddNumUpDown);
            this.Controls.Add(this._addDgpColorButton);
            this.Controls.Add(this._maxDgpValueTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._dgpLimitDataGridView);
            this.Name = "AnalyserResultParameterUC";
            this.Size = new System.Drawing.Size(424, 491);
            ((System.ComponentModel.ISupportInitialize)(this._dgpLimitDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgpValueToAddNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeLimitDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timePercentNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView _dgpLimitDataGridView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _maxDgpValueTextBox;
        private System.Windows.Forms.Button _addDgpColorButton;
        private System.Windows.Forms.NumericUpDown _dgpValueToAddNumUpDown;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _timeLimitValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _addTimeValueButton;
        private System.Windows.Forms.DataGridView _timeLimitDataGridView;
        private System.Windows.Forms.Button _saveButton;
        private System.Windows.Forms.Button _resetParametersButton;
        private Tools.Generic.ColorPicker _timeColorPicker;
        private Tools.Generic.ColorPicker _dgpColorPickup;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _timeLimitCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _timeValueColumn;
        private ProbeView.ColorColumn _timeColorColumn;
        private Generic.PercentNumericUpDown _timePercentNumUpDown;
        private System.Windows.Forms.DataGridViewCheckBoxColumn _dgpLimitCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dgpValueColumn;
        private ProbeView.ColorColumn _dgpColorColumn;
    }
}
