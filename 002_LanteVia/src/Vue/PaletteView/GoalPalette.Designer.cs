namespace LanteVia.Vue.PaletteView
{
    partial class GoalPalette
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
            this._panelData = new System.Windows.Forms.Panel();
            this._applyPaletteModificationButton = new System.Windows.Forms.Button();
            this._addColorPaletteUC = new LanteVia.Vue.PaletteView.AddColorPaletteUC();
            this.SuspendLayout();
            // 
            // _panelData
            // 
            this._panelData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._panelData.AutoScroll = true;
            this._panelData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._panelData.Location = new System.Drawing.Point(0, 26);
            this._panelData.Name = "_panelData";
            this._panelData.Size = new System.Drawing.Size(299, 367);
            this._panelData.TabIndex = 1;
            // 
            // _applyPaletteModificationButton
            // 
            this._applyPaletteModificationButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._applyPaletteModificationButton.Location = new System.Drawing.Point(0, 399);
            this._applyPaletteModificationButton.Name = "_applyPaletteModificationButton";
            this._applyPaletteModificationButton.Size = new System.Drawing.Size(299, 23);
            this._applyPaletteModificationButton.TabIndex = 2;
            this._applyPaletteModificationButton.Tag = "TL_Apply";
            this._applyPaletteModificationButton.Text = "Apply";
            this._applyPaletteModificationButton.UseVisualStyleBackColor = true;
            this._applyPaletteModificationButton.Click += new System.EventHandler(this.ApplyPaletteModificationButtonClick);
            // 
            // _addColorPaletteUC
            // 
            this._addColorPaletteUC.Anchor = System.Windows.Forms.AnchorStyles.Top
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._addColorPaletteUC.Location = new System.Drawing.Point(0, 0);
            this._addColorPaletteUC.Name = "_addColorPaletteUC";
            this._addColorPaletteUC.ParentUC = null;
            this._addColorPaletteUC.Size = new System.Drawing.Size(299, 24);
            this._addColorPaletteUC.TabIndex = 0;
            // 
            // GoalPalette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._applyPaletteModificationButton);
            this.Controls.Add(this._panelData);
            this.Controls.Add(this._addColorPaletteUC);
            this.Name = "GoalPalette";
            this.Size = new System.Drawing.Size(299, 422);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
