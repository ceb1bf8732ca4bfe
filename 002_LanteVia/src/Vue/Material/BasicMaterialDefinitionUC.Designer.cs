namespace LanteVia.Vue.Material
{
    partial class BasicMaterialDefinitionUC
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
            this._transmittanceFactNUD = new System.Windows.Forms.NumericUpDown();
            this._reflectanceFactNUD = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._materialTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._colorPicker = new LanteVia.Tools.Vue.DataGridCells.ColorPickerControl();
            ((System.ComponentModel.ISupportInitialize)(this._transmittanceFactNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reflectanceFactNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // _transmittanceFactNUD
            // 
            this._transmittanceFactNUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._transmittanceFactNUD.DecimalPlaces = 6;
            this._transmittanceFactNUD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._transmittanceFactNUD.Location = new System.Drawing.Point(127, 53);
            this._transmittanceFactNUD.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._transmittanceFactNUD.Name = "_transmittanceFactNUD";
            this._transmittanceFactNUD.Size = new System.Drawing.Size(94, 20);
            this._transmittanceFactNUD.TabIndex = 9;
            this._transmittanceFactNUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._transmittanceFactNUD.ValueChanged += new System.EventHandler(this._transmittanceFactNUD_ValueChanged);
            // 
            // _reflectanceFactNUD
            // 
            this._reflectanceFactNUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._reflectanceFactNUD.DecimalPlaces = 6;
            this._reflectanceFactNUD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this._reflectanceFactNUD.Location = new System.Drawing.Point(127, 26);
            this._reflectanceFactNUD.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._reflectanceFactNUD.Name = "_reflectanceFactNUD";
            this._reflectanceFactNUD.Size = new System.Drawing.Size(94, 20);
            this._reflectanceFactNUD.TabIndex = 8;
            this._reflectanceFactNUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._reflectanceFactNUD.ValueChanged += new System.EventHandler(this._reflectanceFactNUD_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 7;
            this.label4.Tag = "TL_Transmittance_factor";
            this.label4.Text = "Transmittance factor";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 6;
            this.label3.Tag = "TL_Reflectance_factor";
            this.label3.Text = "Reflectance factor";
            // 
            // _materialTypeComboBox
            // 
            this._materialTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._materialTypeComboBox.FormattingEnabled = true;
            this._materialTypeComboBox.Location = new System.Drawing.Point(0, 0);
            this._materialTypeComboBox.Name = "_materialTypeComboBox";
            this._materialTypeComboBox.Size = new System.Drawing.Size(221, 21);
            this._materialTypeComboBox.TabIndex = 5;
            this._materialTypeComboBox.SelectedIndexChanged += new System.EventHandler(this._materialTypeComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 11;
            this.label1.Tag = "TL_Material_color";
            this.label1.Text = "Couleur du matériau";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // _colorPicker
            // 
            this._colorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._colorPicker.Color = System.Drawing.Color.Pink;
            this._colorPicker.EditingControlDataGridView = null;
            this._colorPicker.EditingControlFormattedValue = this._colorPicker;
            this._colorPicker.EditingControlRowIndex = 0;
            this._colorPicker.EditingControlValueChanged = false;
            this._colorPicker.Location = new System.Drawing.Point(127, 79);
            this._colorPicker.Name = "_colorPicker";
            this._colorPicker.Size = new System.Drawing.Size(91, 24);
            this._colorPicker.TabIndex = 10;
            this._colorPicker.ColorChanged += new System.EventHandler(this._colorPicker_ColorChanged);
            // 
            // BasicMaterialDefinitionUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._colorPicker);
            this.Controls.Add(this._transmittanceFactNUD);
            this.Controls.Add(this._reflectanceFactNUD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._materialTypeComboBox);
            this.Name = "BasicMaterialDefinitionUC";
            this.Size = new System.Drawing.Size(221, 109);
            ((System.ComponentModel.ISupportInitialize)(this._transmittanceFactNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reflectanceFactNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
