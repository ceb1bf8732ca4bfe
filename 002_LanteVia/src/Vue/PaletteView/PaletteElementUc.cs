/*
 * Builds one palette row (a color picker, an energy spinner capped at 1,000,000 and a remove
 * button) and wires the picker's ColorChanged and the button's Click, so the row's background
 * follows the picked color and the row can remove itself from its palette.
 */
namespace LanteVia.Vue.PaletteView
{
    partial class PaletteElementUc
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

            // base.Dispose also disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._energyValueNumUpDown = new System.Windows.Forms.NumericUpDown();
            this._removeElementButton = new System.Windows.Forms.Button();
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
            // 
            // _removeElementButton
            // 
            this._removeElementButton.BackColor = System.Drawing.SystemColors.Control;
            this._removeElementButton.BackgroundImage = global::LanteVia.Properties.Resources.RedCross;
            this._removeElementButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._removeElementButton.Dock = System.Windows.Forms.DockStyle.Right;
            this._removeElementButton.Location = new System.Drawing.Point(301, 0);
            this._removeElementButton.Name = "_removeElementButton";
            this._removeElementButton.Size = new System.Drawing.Size(24, 24);
            this._removeElementButton.TabIndex = 2;
            this._removeElementButton.UseVisualStyleBackColor = false;
            this._removeElementButton.Click += new System.EventHandler(this.RemoveElementButtonClick);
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
            this._colorPicker.ColorChanged += new System.EventHandler(this.ColorPickerColorChanged);
            // 
            // PaletteElementUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._removeElementButton);
            this.Controls.Add(this._energyValueNumUpDown);
            this.Controls.Add(this._colorPicker);
            this.Name = "PaletteElementUc";
            this.Size = new System.Drawing.Size(325, 24);
            ((System.ComponentModel.ISupportInitialize)(this._energyValueNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
