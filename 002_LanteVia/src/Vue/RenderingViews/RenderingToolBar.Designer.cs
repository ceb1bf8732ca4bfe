namespace LanteVia.Vue.RenderingViews
{
    partial class RenderingToolBar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanteVia.Vue.RenderingViews.RenderingToolBar));
            this._renderingToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._switchFakeColorButton = new System.Windows.Forms.Button();
            this._renderingGoalCombobox = new System.Windows.Forms.ComboBox();
            this._compassViewButton = new System.Windows.Forms.Button();
            this._resumPlayRenderingButton = new System.Windows.Forms.Button();
            this._paletteLabel = new LanteVia.Vue.RenderingViews.PaletteLabel();
            this._expositionViewButton = new System.Windows.Forms.Button();
            this._fovButton = new System.Windows.Forms.Button();
            this._cameraTypeComboBox = new System.Windows.Forms.ComboBox();
            this._savedViewListComboBox = new System.Windows.Forms.ComboBox();
            this._indicatorButton = new System.Windows.Forms.Button();
            this._viewsMoreButton = new LanteVia.Vue.RenderingViews.ViewMoreButton();
            this._denoizeButton = new System.Windows.Forms.Button();
            this._targetCenterSceneButton = new System.Windows.Forms.Button();
            this._exportButton = new System.Windows.Forms.Button();
            this._addCameraButton = new System.Windows.Forms.Button();
            this._showProbeFormButton = new System.Windows.Forms.Button();
            this._showProbeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _switchFakeColorButton
            // 
            this._switchFakeColorButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_switchFakeColorButton.BackgroundImage")));
            this._switchFakeColorButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._switchFakeColorButton.Dock = System.Windows.Forms.DockStyle.Right;
            this._switchFakeColorButton.Location = new System.Drawing.Point(707, 0);
            this._switchFakeColorButton.Name = "_switchFakeColorButton";
            this._switchFakeColorButton.Size = new System.Drawing.Size(24, 24);
            this._switchFakeColorButton.TabIndex = 13;
            this._switchFakeColorButton.UseVisualStyleBackColor = true;
            this._switchFakeColorButton.Click += new System.EventHandler(this._switchFakeColorButtonClick);
            // 
            // _renderingGoalCombobox
            // 
            this._renderingGoalCombobox.Dock = System.Windows.Forms.DockStyle.Right;
            this._renderingGoalCombobox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._renderingGoalCombobox.FormattingEnabled = true;
            this._renderingGoalCombobox.Location = new System.Drawing.Point(731, 0);
            this._renderingGoalCombobox.Name = "_renderingGoalCombobox";
            this._renderingGoalCombobox.Size = new System.Drawing.Size(156, 24);
            this._renderingGoalCombobox.TabIndex = 12;
            this._renderingGoalCombobox.SelectedValueChanged += new System.EventHandler(this.ChangeRendering);
            // 
            // _compassViewButton
            // 
            this._compassViewButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_compassViewButton.BackgroundImage")));
            this._compassViewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._compassViewButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._compassViewButton.Location = new System.Drawing.Point(24, 0);
            this._compassViewButton.Name = "_compassViewButton";
            this._compassViewButton.Size = new System.Drawing.Size(24, 24);
            this._compassViewButton.TabIndex = 2;
            this._compassViewButton.UseVisualStyleBackColor = true;
            this._compassViewButton.Click += new System.EventHandler(this._compassViewButtonClick);
            // 
            // _resumPlayRenderingButton
            // 
            this._resumPlayRenderingButton.BackgroundImage = global::LanteVia.Properties.Resources.play;
            this._resumPlayRenderingButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._resumPlayRenderingButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._resumPlayRenderingButton.Location = new System.Drawing.Point(0, 0);
            this._resumPlayRenderingButton.Name = "_resumPlayRenderingButton";
            this._resumPlayRenderingButton.Size = new System.Drawing.Size(24, 24);
            this._resumPlayRenderingButton.TabIndex = 0;
            this._resumPlayRenderingButton.UseVisualStyleBackColor = true;
            this._resumPlayRenderingButton.Click += new System.EventHandler(this._resumPlayRenderingButtonClick);
            // 
            // _paletteLabel
            // 
            this._paletteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._paletteLabel.BackColor = System.Drawing.SystemColors.Control;
            this._paletteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._paletteLabel.Location = new System.Drawing.Point(557, 0);
            this._paletteLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._paletteLabel.Name = "_paletteLabel";
            this._paletteLabel.Size = new System.Drawing.Size(150, 24);
            this._paletteLabel.TabIndex = 14;
            // 
            // _expositionViewButton
            // 
            this._expositionViewButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_expositionViewButton.BackgroundImage")));
            this._expositionViewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._expositionViewButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._expositionViewButton.Location = new System.Drawing.Point(48, 0);
            this._expositionViewButton.Name = "_expositionViewButton";
            this._expositionViewButton.Size = new System.Drawing.Size(24, 24);
            this._expositionViewButton.TabIndex = 3;
            this._expositionViewButton.UseVisualStyleBackColor = true;
            this._expositionViewButton.Click += new System.EventHandler(this._expositionViewButtonClick);
            // 
            // _fovButton
            // 
            this._fovButton.BackgroundImage = global::LanteVia.Properties.Resources.fov;
            this._fovButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._fovButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._fovButton.Location = new System.Drawing.Point(72, 0);
            this._fovButton.Name = "_fovButton";
            this._fovButton.Size = new System.Drawing.Size(24, 24);
            this._fovButton.TabIndex = 4;
            this._fovButton.UseVisualStyleBackColor = true;
            this._fovButton.Click += new System.EventHandler(this._fovButtonClick);
            // 
            // _cameraTypeComboBox
            // 
            this._cameraTypeComboBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._cameraTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cameraTypeComboBox.FormattingEnabled = true;
            this._cameraTypeComboBox.Location = new System.Drawing.Point(488, 0);
            this._cameraTypeComboBox.Name = "_cameraTypeComboBox";
            this._cameraTypeComboBox.Size = new System.Drawing.Size(161, 24);
            this._cameraTypeComboBox.TabIndex = 43;
            this._cameraTypeComboBox.Tag = "NOTRANSLATION";
            this._cameraTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.ChangeCameraType);
            // 
            // _savedViewListComboBox
            // 
            this._savedViewListComboBox.Dock = System.Windows.Forms.DockStyle.Left;
            this._savedViewListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._savedViewListComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._savedViewListComboBox.FormattingEnabled = true;
            this._savedViewListComboBox.Location = new System.Drawing.Point(288, 0);
            this._savedViewListComboBox.Name = "_savedViewListComboBox";
            this._savedViewListComboBox.Size = new System.Drawing.Size(200, 24);
            this._savedViewListComboBox.TabIndex = 42;
            this._savedViewListComboBox.Tag = "NOTRANSLATION";
            this._savedViewListComboBox.DropDown += new System.EventHandler(this.SaveViewListDropDownHack);
            this._savedViewListComboBox.SelectedIndexChanged += new System.EventHandler(this.SelectComboboxViewItem);
            // 
            // _indicatorButton
            // 
            this._indicatorButton.BackgroundImage = global::LanteVia.Properties.Resources.Analysis;
            this._indicatorButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._indicatorButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._indicatorButton.Location = new System.Drawing.Point(264, 0);
            this._indicatorButton.Name = "_indicatorButton";
            this._indicatorButton.Size = new System.Drawing.Size(24, 24);
            this._indicatorButton.TabIndex = 41;
            this._indicatorButton.UseVisualStyleBackColor = true;
            this._indicatorButton.Click += new System.EventHandler(this.ShowIndicatorForm);
            // 
            // _viewsMoreButton
            // 
            this._viewsMoreButton.BackgroundImage = global::LanteVia.Properties.Resources.views;
            this._viewsMoreButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._viewsMoreButton.Location = new System.Drawing.Point(240, 0);
            this._viewsMoreButton.Name = "_viewsMoreButton";
            this._viewsMoreButton.RedoCameraMoveButton = null;
            this._viewsMoreButton.Size = new System.Drawing.Size(24, 24);
            this._viewsMoreButton.TabIndex = 40;
            this._viewsMoreButton.UndoCameraMoveButton = null;
            // 
            // _denoizeButton
            // 
            this._denoizeButton.BackgroundImage = global::LanteVia.Properties.Resources.Denoize;
            this._denoizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._denoizeButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._denoizeButton.Location = new System.Drawing.Point(216, 0);
            this._denoizeButton.Name = "_denoizeButton";
            this._denoizeButton.Size = new System.Drawing.Size(24, 24);
            this._denoizeButton.TabIndex = 39;
            this._denoizeButton.UseVisualStyleBackColor = true;
            this._denoizeButton.Click += new System.EventHandler(this.SwitchDenoizer);
            // 
            // _targetCenterSceneButton
            // 
            this._targetCenterSceneButton.BackgroundImage = global::LanteVia.Properties.Resources.TargetCenter;
            this._targetCenterSceneButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._targetCenterSceneButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._targetCenterSceneButton.Location = new System.Drawing.Point(192, 0);
            this._targetCenterSceneButton.Name = "_targetCenterSceneButton";
            this._targetCenterSceneButton.Size = new System.Drawing.Size(24, 24);
            this._targetCenterSceneButton.TabIndex = 38;
            this._targetCenterSceneButton.UseVisualStyleBackColor = true;
            this._targetCenterSceneButton.Click += new System.EventHandler(this._targetCenterSceneButtonClick);
            // 
            // _exportButton
            // 
            this._exportButton.BackgroundImage = global::LanteVia.Properties.Resources.Export;
            this._exportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._exportButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._exportButton.Location = new System.Drawing.Point(168, 0);
            this._exportButton.Name = "_exportButton";
            this._exportButton.Size = new System.Drawing.Size(24, 24);
            this._exportButton.TabIndex = 37;
            this._exportButton.UseVisualStyleBackColor = true;
            this._exportButton.Click += new System.EventHandler(this._doExportButtonClick);
            // 
            // _addCameraButton
            // 
            this._addCameraButton.BackgroundImage = global::LanteVia.Properties.Resources.AddCamera;
            this._addCameraButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._addCameraButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._addCameraButton.Location = new System.Drawing.Point(144, 0);
            this._addCameraButton.Name = "_addCameraButton";
            this._addCameraButton.Size = new System.Drawing.Size(24, 24);
            this._addCameraButton.TabIndex = 36;
            this._addCameraButton.UseVisualStyleBackColor = true;
            this._addCameraButton.Click += new System.EventHandler(this._addCameraButtonClick);
            // 
            // _showProbeFormButton
            // 
            this._showProbeFormButton.BackgroundImage = global::LanteVia.Properties.Resources.WindowProbe;
            this._showProbeFormButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._showProbeFormButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._showProbeFormButton.Location = new System.Drawing.Point(120, 0);
            this._showProbeFormButton.Name = "_showProbeFormButton";
            this._showProbeFormButton.Size = new System.Drawing.Size(24, 24);
            this._showProbeFormButton.TabIndex = 35;
            this._showProbeFormButton.UseVisualStyleBackColor = true;
            this._showProbeFormButton.Click += new System.EventHandler(this.ShowProbeForm);
            // 
            // _showProbeButton
            // 
            this._showProbeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_showProbeButton.BackgroundImage")));
            this._showProbeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._showProbeButton.Dock = System.Windows.Forms.DockStyle.Left;
            this._showProbeButton.Location = new System.Drawing.Point(96, 0);
            this._showProbeButton.Name = "_showProbeButton";
            this._showProbeButton.Size = new System.Drawing.Size(24, 24);
            this._showProbeButton.TabIndex = 34;
            this._showProbeButton.UseVisualStyleBackColor = true;
            this._showProbeButton.Click += new System.EventHandler(this._showProbeButtonClick);
            // 
            // RenderingToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cameraTypeComboBox);
            this.Controls.Add(this._savedViewListComboBox);
            this.Controls.Add(this._indicatorButton);
            this.Controls.Add(this._viewsMoreButton);
            this.Controls.Add(this._denoizeButton);
            this.Controls.Add(this._targetCenterSceneButton);
            this.Controls.Add(this._exportButton);
            this.Controls.Add(this._addCameraButton);
            this.Controls.Add(this._showProbeFormButton);
            this.Controls.Add(this._showProbeButton);
            this.Controls.Add(this._fovButton);
            this.Controls.Add(this._paletteLabel);
            this.Controls.Add(this._switchFakeColorButton);
            this.Controls.Add(this._renderingGoalCombobox);
            this.Controls.Add(this._expositionViewButton);
            this.Controls.Add(this._compassViewButton);
            this.Controls.Add(this._resumPlayRenderingButton);
            this.Name = "RenderingToolBar";
            this.Size = new System.Drawing.Size(887, 24);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button _compassViewButton;
        private System.Windows.Forms.Button _resumPlayRenderingButton;
        private System.Windows.Forms.ToolTip _renderingToolTip;
        private System.Windows.Forms.ComboBox _renderingGoalCombobox;
        private System.Windows.Forms.Button _switchFakeColorButton;
        private LanteVia.Vue.RenderingViews.PaletteLabel _paletteLabel;
        private System.Windows.Forms.Button _expositionViewButton;
        private System.Windows.Forms.Button _fovButton;
        private System.Windows.Forms.ComboBox _cameraTypeComboBox;
        private System.Windows.Forms.ComboBox _savedViewListComboBox;
        private System.Windows.Forms.Button _indicatorButton;
        private ViewMoreButton _viewsMoreButton;
        private System.Windows.Forms.Button _denoizeButton;
        private System.Windows.Forms.Button _targetCenterSceneButton;
        private System.Windows.Forms.Button _exportButton;
        private System.Windows.Forms.Button _addCameraButton;
        private System.Windows.Forms.Button _showProbeFormButton;
        private System.Windows.Forms.Button _showProbeButton;

    }
}
