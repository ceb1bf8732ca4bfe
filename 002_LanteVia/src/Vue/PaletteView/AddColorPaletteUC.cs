/*
 * Builds the add-color strip (a color picker, an energy spinner capped at 1,000,000, a plus button
 * and a label) and routes the button's Click and the spinner's KeyUp to the handlers that send the
 * entry to the parent palette.
 */
namespace LanteVia.Vue.PaletteView
{
    partial class AddColorPaletteUC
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
                // The tooltip is created with this container, so disposing the container also
                // releases the tooltip.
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
            this.components = new System.ComponentModel.Container();
            this._energyValueNumUpDown = new System.Windows.Forms.NumericUpDown();
            this._addColorButton = new System.Windows.Forms.Button();
            this._energyTypeLabel = new System.Windows.Forms.Label();
            this._addColorPaletteToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._colorPicker = new LanteVia.Tools.Vue.DataGridCells.ColorPickerControl();
            ((System.ComponentModel.ISupportInitialize)(this._energyValueNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // _energyValueNumUpDown
            // 
            this._energyValueNumUpDown.Dock = System.Windows.Forms.DockStyle.Left;
            this._energyValueNumUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._energyValueNumUpDown.Location = new System.Drawing.Point(75, 0);
            this._energyValueNumUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this._energyValueNumUpDown.Name = "_energyValueNumUpDown";
            this._energyValueNumUpDown.Size = new System.Drawing.Size(120, 22);
            this._energyValueNumUpDown.TabIndex = 1;
            this._energyValueNumUpDown.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CheckKey);
            // 
            // _addColorButton
            // 
            this._addColorButton.BackgroundImage = global::LanteVia.Properties.Resources.Plus;
            this._addColorButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._addColorButton.Dock = System.Windows.Forms.DockStyle.Right;
            this._addColorButton.Location = new System.Drawing.Point(301, 0);
            this._addColorButton.Name = "_addColorButton";
            this._addColorButton.Size = new System.Drawing.Size(24, 24);
            this._addColorButton.TabIndex = 2;
            this._addColorButton.UseVisualStyleBackColor = true;
            this._addColorButton.Click += new System.EventHandler(this.AddColorButtonClick);
            // 
            // _energyTypeLabel
            // 
            this._energyTypeLabel.AutoSize = true;
            this._energyTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._energyTypeLabel.Location = new System.Drawing.Point(196, 4);
            this._energyTypeLabel.Name = "_energyTypeLabel";
            this._energyTypeLabel.Size = new System.Drawing.Size(83, 16);
            this._energyTypeLabel.TabIndex = 3;
            this._energyTypeLabel.Tag = "TL_Energy_Type";
            this._energyTypeLabel.Text = "EnergyType";
            // 
            // _colorPicker
            // 
            this._colorPicker.Color = System.Drawing.Color.Pink;
            this._colorPicker.Dock = System.Windows.Forms.DockStyle.Left;
            this._colorPicker.EditingControlDataGridView = null;
            this._colorPicker.EditingControlFormattedValue = this._colorPicker;
            this._colorPicker.EditingControlRowIndex = 0;
            this._colorPicker.EditingControlValueChanged = false;
            this._colorPicker.Location = new System.Drawing.Point(0, 0);
            this._colorPicker.Name = "_colorPicker";
            this._colorPicker.Size = new System.Drawing.Size(75, 24);
            this._colorPicker.TabIndex = 0;
            // 
            // AddColorPaletteUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._energyTypeLabel);
            this.Controls.Add(this._addColorButton);
            this.Controls.Add(this._energyValueNumUpDown);
            this.Controls.Add(this._colorPicker);
            this.Name = "AddColorPaletteUC";
            this.Size = new System.Drawing.Size(325, 24);
            ((System.ComponentModel.ISupportInitialize)(this._energyValueNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
