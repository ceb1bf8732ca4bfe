namespace LanteVia.Vue.RenderingViews
{
    partial class RenderingControl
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
            _renderingPanel = new System.Windows.Forms.Panel();
            _hackPanel = new System.Windows.Forms.Panel();
            SuspendLayout();
            // 
            // _renderingPanel
            // 
            _renderingPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _renderingPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            _renderingPanel.Location = new System.Drawing.Point(0, 0);
            _renderingPanel.Name = "_renderingPanel";
            _renderingPanel.Size = new System.Drawing.Size(61, 61);
            _renderingPanel.TabIndex = 1;
            // 
            // _hackPanel
            // 
            _hackPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _hackPanel.BackColor = System.Drawing.Color.Transparent;
            _hackPanel.Location = new System.Drawing.Point(0, 0);
            _hackPanel.Name = "_hackPanel";
            _hackPanel.Size = new System.Drawing.Size(32, 61);
            _hackPanel.TabIndex = 2;
            // 
            // RenderingControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.SystemColors.ControlDark;
            Controls.Add(_renderingPanel);
            Controls.Add(_hackPanel);
            Name = "RenderingControl";
            Size = new System.Drawing.Size(64, 64);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _renderingPanel;
        private System.Windows.Forms.Panel _hackPanel;
    }
}
