namespace LanteVia.Vue.Main {
	partial class PerdiodComputationUc {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this._periodTypeComboBox = new System.Windows.Forms.ComboBox();
			this._startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this._endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this._startHourDT = new System.Windows.Forms.DateTimePicker();
			this._endHourDT = new System.Windows.Forms.DateTimePicker();
			this._descriptionLabel = new System.Windows.Forms.Label();
			this._generateSkyButton = new System.Windows.Forms.Button();
			this._skyTypeComboBox = new System.Windows.Forms.ComboBox();
			this._fileDialog = new System.Windows.Forms.OpenFileDialog();
			this._keepNoLightData = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this._meteoFileLabel = new System.Windows.Forms.Label();
			this._selectMeteoFile = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _periodTypeComboBox
			// 
			this._periodTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._periodTypeComboBox.FormattingEnabled = true;
			this._periodTypeComboBox.Location = new System.Drawing.Point(3, 3);
			this._periodTypeComboBox.Name = "_periodTypeComboBox";
			this._periodTypeComboBox.Size = new System.Drawing.Size(294, 21);
			this._periodTypeComboBox.TabIndex = 0;
			this._periodTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.ChangeTimeType);
			// 
			// _startDateTimePicker
			// 
			this._startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this._startDateTimePicker.Location = new System.Drawing.Point(3, 30);
			this._startDateTimePicker.Name = "_startDateTimePicker";
			this._startDateTimePicker.Size = new System.Drawing.Size(119, 20);
			this._startDateTimePicker.TabIndex = 1;
			// 
			// _endDateTimePicker
			// 
			this._endDateTimePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this._endDateTimePicker.Location = new System.Drawing.Point(178, 30);
			this._endDateTimePicker.Name = "_endDateTimePicker";
			this._endDateTimePicker.Size = new System.Drawing.Size(119, 20);
			this._endDateTimePicker.TabIndex = 2;
			// 
			// _startHourDT
			// 
			this._startHourDT.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this._startHourDT.Location = new System.Drawing.Point(3, 56);
			this._startHourDT.Name = "_startHourDT";
			this._startHourDT.ShowUpDown = true;
			this._startHourDT.Size = new System.Drawing.Size(119, 20);
			this._startHourDT.TabIndex = 3;
			// 
			// _endHourDT
			// 
			this._endHourDT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._endHourDT.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this._endHourDT.Location = new System.Drawing.Point(178, 56);
			this._endHourDT.Name = "_endHourDT";
			this._endHourDT.ShowUpDown = true;
			this._endHourDT.Size = new System.Drawing.Size(119, 20);
			this._endHourDT.TabIndex = 4;
			// 
			// _descriptionLabel
			// 
			this._descriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._descriptionLabel.Location = new System.Drawing.Point(3, 79);
			this._descriptionLabel.Name = "_descriptionLabel";
			this._descriptionLabel.Size = new System.Drawing.Size(294, 33);
			this._descriptionLabel.TabIndex = 5;
			this._descriptionLabel.Text = "label1";
			this._descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _generateSkyButton
			// 
			this._generateSkyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this._generateSkyButton.Location = new System.Drawing.Point(3, 174);
			this._generateSkyButton.Name = "_generateSkyButton";
			this._generateSkyButton.Size = new System.Drawing.Size(65, 23);
			this._generateSkyButton.TabIndex = 6;
			this._generateSkyButton.Tag = "TL_Validate";
			this._generateSkyButton.Text = "Valider";
			this._generateSkyButton.UseVisualStyleBackColor = true;
			this._generateSkyButton.Click += new System.EventHandler(this.SkyPeriodGeneration);
			// 
			// _skyTypeComboBox
			// 
			this._skyTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this._skyTypeComboBox.FormattingEnabled = true;
			this._skyTypeComboBox.Location = new System.Drawing.Point(3, 117);
			this._skyTypeComboBox.Name = "_skyTypeComboBox";
			this._skyTypeComboBox.Size = new System.Drawing.Size(294, 21);
			this._skyTypeComboBox.TabIndex = 7;
			this._skyTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.ChangeWeatherType);
			// 
			// _keepNoLightData
			// 
			this._keepNoLightData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._keepNoLightData.AutoSize = true;
			this._keepNoLightData.Location = new System.Drawing.Point(139, 178);
			this._keepNoLightData.Name = "_keepNoLightData";
			this._keepNoLightData.Size = new System.Drawing.Size(148, 17);
			this._keepNoLightData.TabIndex = 8;
			this._keepNoLightData.Tag = "TL_Keep_Night_Skies";
			this._keepNoLightData.Text = "Garder les ciels nocturnes";
			this._keepNoLightData.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label1.Location = new System.Drawing.Point(3, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(300, 2);
			this.label1.TabIndex = 9;
			// 
			// _meteoFileLabel
			// 
			this._meteoFileLabel.AutoSize = true;
			this._meteoFileLabel.Location = new System.Drawing.Point(3, 150);
			this._meteoFileLabel.Name = "_meteoFileLabel";
			this._meteoFileLabel.Size = new System.Drawing.Size(35, 13);
			this._meteoFileLabel.TabIndex = 10;
			this._meteoFileLabel.Tag = "TL_Select_meteo_file";
			this._meteoFileLabel.Text = "label2";
			// 
			// _selectMeteoFile
			// 
			this._selectMeteoFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._selectMeteoFile.BackgroundImage = global::LanteVia.Properties.Resources.Open;
			this._selectMeteoFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this._selectMeteoFile.Location = new System.Drawing.Point(272, 144);
			this._selectMeteoFile.Name = "_selectMeteoFile";
			this._selectMeteoFile.Size = new System.Drawing.Size(25, 25);
			this._selectMeteoFile.TabIndex = 11;
			this._selectMeteoFile.UseVisualStyleBackColor = true;
			this._selectMeteoFile.Click += new System.EventHandler(this._selectMeteoFile_Click);
			// 
			// PerdiodComputationUc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._selectMeteoFile);
			this.Controls.Add(this._meteoFileLabel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._keepNoLightData);
			this.Controls.Add(this._skyTypeComboBox);
			this.Controls.Add(this._generateSkyButton);
			this.Controls.Add(this._descriptionLabel);
			this.Controls.Add(this._endHourDT);
			this.Controls.Add(this._startHourDT);
			this.Controls.Add(this._endDateTimePicker);
			this.Controls.Add(this._startDateTimePicker);
			this.Controls.Add(this._periodTypeComboBox);
			this.Name = "PerdiodComputationUc";
			this.Size = new System.Drawing.Size(300, 200);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox _periodTypeComboBox;
		private System.Windows.Forms.DateTimePicker _startDateTimePicker;
		private System.Windows.Forms.DateTimePicker _endDateTimePicker;
		private System.Windows.Forms.DateTimePicker _startHourDT;
		private System.Windows.Forms.DateTimePicker _endHourDT;
		private System.Windows.Forms.Label _descriptionLabel;
		private System.Windows.Forms.Button _generateSkyButton;
		private System.Windows.Forms.ComboBox _skyTypeComboBox;
		private System.Windows.Forms.OpenFileDialog _fileDialog;
		private System.Windows.Forms.CheckBox _keepNoLightData;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label _meteoFileLabel;
		private System.Windows.Forms.Button _selectMeteoFile;
	}
}
