namespace LanteVia.Vue.PaletteView
{
    partial class PaletteForm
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._paletteUC = new LanteVia.Vue.PaletteView.PaletteUC();
            this.SuspendLayout();
            // 
            // _paletteUC
            // 
            this._paletteUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this._paletteUC.Location = new System.Drawing.Point(0, 0);
            this._paletteUC.Name = "_paletteUC";
            this._paletteUC.Size = new System.Drawing.Size(364, 510);
            this._paletteUC.TabIndex = 0;
            // 
            // PaletteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 510);
            this.Controls.Add(this._paletteUC);
            this.MinimumSize = new System.Drawing.Size(372, 537);
            this.Name = "PaletteForm";
            this.Tag = "TL_Palette";
            this.Text = "Palette";
            this.Activated += new System.EventHandler(this.SelectForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClose);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
