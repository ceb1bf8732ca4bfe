namespace LanteVia.Vue.RenderingViews
{
    partial class RenderingViewForm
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
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne pas modifier
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._renderingViewsUC = new LanteVia.Vue.RenderingViews.RenderingViewsUC();
            this.SuspendLayout();
            // 
            // _renderingViewsUC
            // 
            this._renderingViewsUC.Location = new System.Drawing.Point(0, 0);
            this._renderingViewsUC.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this._renderingViewsUC.Name = "_renderingViewsUC";
            this._renderingViewsUC.Size = new System.Drawing.Size(333, 364);
            this._renderingViewsUC.TabIndex = 1;
            // 
            // RenderingViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 539);
            this.Controls.Add(this._renderingViewsUC);
            this.Name = "RenderingViewForm";
            this.Text = "RenderingViewForm";
            this.Activated += new System.EventHandler(this.SelectForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KillView);
            this.SizeChanged += new System.EventHandler(this.PostChangeSize);
            this.VisibleChanged += new System.EventHandler(this.ChangeVisibility);
            this.ResumeLayout(false);

        }

        private RenderingViewsUC _renderingViewsUC;

        #endregion

    }
}
