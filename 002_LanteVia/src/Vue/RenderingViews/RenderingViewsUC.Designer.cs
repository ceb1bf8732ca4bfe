namespace LanteVia.Vue.RenderingViews
{
    partial class RenderingViewsUC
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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._stackPanel = new JalnoRia.Tools.Vue.StackPanel();
            this._renderingToolBar = new RenderingToolBar();
            this._expositionUserControl = new JalnoRia.Vue.RenderingViews.ExpositionConfiguratorUC();
            this._compassUserControl = new CompassUC();
            this._fieldOfViewUC = new FieldOfViewUC();
            this._renderingControl = new RenderingControl();
            this._stackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _stackPanel
            // 
            this._stackPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._stackPanel.Controls.Add(this._renderingToolBar);
            this._stackPanel.Controls.Add(this._expositionUserControl);
            this._stackPanel.Controls.Add(this._compassUserControl);
            this._stackPanel.Controls.Add(this._fieldOfViewUC);
            this._stackPanel.Controls.Add(this._renderingControl);
            this._stackPanel.Location = new System.Drawing.Point(0, 0);
            this._stackPanel.Name = "_stackPanel";
            this._stackPanel.Size = new System.Drawing.Size(331, 621);
            this._stackPanel.TabIndex = 0;
            // 
            // _renderingToolBar
            // 
            this._renderingToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._renderingToolBar.BackColor = System.Drawing.SystemColors.Control;
            this._renderingToolBar.Location = new System.Drawing.Point(3, 3);
            this._renderingToolBar.MinimumSize = new System.Drawing.Size(310, 24);
            this._renderingToolBar.Name = "_renderingToolBar";
            this._renderingToolBar.Size = new System.Drawing.Size(325, 24);
            this._renderingToolBar.TabIndex = 5;
            // 
            // _expositionUserControl
            // 
            this._expositionUserControl.EnergyFactor = 0F;
            this._expositionUserControl.ExpositionTrackBarManip = LanteVia.EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_NONE;
            this._expositionUserControl.Location = new System.Drawing.Point(3, 39);
            this._expositionUserControl.LockTrackbarEvent = false;
            this._expositionUserControl.MaxEnergyValue = 0F;
            this._expositionUserControl.MaxVisibleValue = 0F;
            this._expositionUserControl.Name = "_expositionUserControl";
            this._expositionUserControl.Size = new System.Drawing.Size(325, 65);
            this._expositionUserControl.TabIndex = 3;
            this._expositionUserControl.Visible = false;
            // 
            // _compassUserControl
            // 
            this._compassUserControl.CompassManipulation = false;
            this._compassUserControl.Location = new System.Drawing.Point(3, 138);
            this._compassUserControl.Name = "_compassUserControl";
            this._compassUserControl.Size = new System.Drawing.Size(325, 50);
            this._compassUserControl.TabIndex = 2;
            this._compassUserControl.Visible = false;
            // 
            // _fieldOfViewUC
            // 
            this._fieldOfViewUC.Location = new System.Drawing.Point(3, 138);
            this._fieldOfViewUC.Name = "_fieldOfViewUC";
            this._fieldOfViewUC.Size = new System.Drawing.Size(325, 87);
            this._fieldOfViewUC.TabIndex = 4;
            this._fieldOfViewUC.Visible = false;
            // 
            // _renderingControl
            // 
            this._renderingControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._renderingControl.BackColor = System.Drawing.SystemColors.ControlDark;
            this._renderingControl.Location = new System.Drawing.Point(3, 191);
            this._renderingControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this._renderingControl.Name = "_renderingControl";
            this._renderingControl.ParentRenderingForm = null;
            this._renderingControl.Size = new System.Drawing.Size(325, 334);
            this._renderingControl.TabIndex = 1;
            // 
            // RenderingViewsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._stackPanel);
            this.Name = "RenderingViewsUC";
            this.Size = new System.Drawing.Size(332, 621);
            this._stackPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private JalnoRia.Tools.Vue.StackPanel _stackPanel;
        private RenderingControl _renderingControl;
        private CompassUC _compassUserControl;
        private RenderingToolBar _renderingToolBar;
        private FieldOfViewUC _fieldOfViewUC;
        private JalnoRia.Vue.RenderingViews.ExpositionConfiguratorUC _expositionUserControl;

        #endregion
    }
}
