namespace LanteVia.Vue.RenderingViews
{
    partial class FieldOfViewUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._hFovTrackBar = new System.Windows.Forms.TrackBar();
            this._hFovOriginLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._vFovResetButton = new System.Windows.Forms.Button();
            this._hFovLabel = new System.Windows.Forms.Label();
            this._vFovLabel = new System.Windows.Forms.Label();
            this._hFovResetButton = new System.Windows.Forms.Button();
            this._vFovOriginLabel = new System.Windows.Forms.Label();
            this._vFovTrackBar = new System.Windows.Forms.TrackBar();
            this._zoomLabel = new System.Windows.Forms.Label();
            this._zoomResetButton = new System.Windows.Forms.Button();
            this._zoomOriginLabel = new System.Windows.Forms.Label();
            this._zoomTrackBar = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this._hFovTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vFovTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._zoomTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // _hFovTrackBar
            // 
            this._hFovTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._hFovTrackBar.Location = new System.Drawing.Point(87, 3);
            this._hFovTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this._hFovTrackBar.Maximum = 1600;
            this._hFovTrackBar.Minimum = 50;
            this._hFovTrackBar.Name = "_hFovTrackBar";
            this._hFovTrackBar.Size = new System.Drawing.Size(217, 45);
            this._hFovTrackBar.TabIndex = 14;
            this._hFovTrackBar.TickFrequency = 100;
            this._hFovTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._hFovTrackBar.Value = 300;
            this._hFovTrackBar.Scroll += new System.EventHandler(this._hFovTrackBarScroll);
            this._hFovTrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this._hFovTrackBarBeginScroll);
            this._hFovTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this._hFovTrackBarEndScroll);
            // 
            // _hFovOriginLabel
            // 
            this._hFovOriginLabel.AutoSize = true;
            this._hFovOriginLabel.Location = new System.Drawing.Point(3, 8);
            this._hFovOriginLabel.Name = "_hFovOriginLabel";
            this._hFovOriginLabel.Size = new System.Drawing.Size(79, 13);
            this._hFovOriginLabel.TabIndex = 15;
            this._hFovOriginLabel.Tag = "TL_Horizontal_FOV_dot_dot";
            this._hFovOriginLabel.Text = "horizontal FOV:";
            // 
            // _vFovResetButton
            // 
            this._vFovResetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._vFovResetButton.Location = new System.Drawing.Point(346, 3);
            this._vFovResetButton.Name = "_vFovResetButton";
            this._vFovResetButton.Size = new System.Drawing.Size(75, 23);
            this._vFovResetButton.TabIndex = 18;
            this._vFovResetButton.Tag = "TL_Reset";
            this._vFovResetButton.Text = "reset";
            this._vFovResetButton.UseVisualStyleBackColor = true;
            this._vFovResetButton.Click += new System.EventHandler(this._hFovResetButton_Click);
            // 
            // _hFovLabel
            // 
            this._hFovLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._hFovLabel.AutoSize = true;
            this._hFovLabel.Location = new System.Drawing.Point(305, 8);
            this._hFovLabel.Name = "_hFovLabel";
            this._hFovLabel.Size = new System.Drawing.Size(29, 13);
            this._hFovLabel.TabIndex = 20;
            this._hFovLabel.Text = "180°";
            // 
            // _vFovLabel
            // 
            this._vFovLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._vFovLabel.AutoSize = true;
            this._vFovLabel.Location = new System.Drawing.Point(305, 37);
            this._vFovLabel.Name = "_vFovLabel";
            this._vFovLabel.Size = new System.Drawing.Size(29, 13);
            this._vFovLabel.TabIndex = 24;
            this._vFovLabel.Text = "180°";
            // 
            // _hFovResetButton
            // 
            this._hFovResetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._hFovResetButton.Location = new System.Drawing.Point(346, 32);
            this._hFovResetButton.Name = "_hFovResetButton";
            this._hFovResetButton.Size = new System.Drawing.Size(75, 23);
            this._hFovResetButton.TabIndex = 23;
            this._hFovResetButton.Tag = "TL_Reset";
            this._hFovResetButton.Text = "reset";
            this._hFovResetButton.UseVisualStyleBackColor = true;
            this._hFovResetButton.Click += new System.EventHandler(this._vFovResetButton_Click);
            // 
            // _vFovOriginLabel
            // 
            this._vFovOriginLabel.AutoSize = true;
            this._vFovOriginLabel.Location = new System.Drawing.Point(3, 37);
            this._vFovOriginLabel.Name = "_vFovOriginLabel";
            this._vFovOriginLabel.Size = new System.Drawing.Size(69, 13);
            this._vFovOriginLabel.TabIndex = 22;
            this._vFovOriginLabel.Tag = "TL_Vertical_FOV_dot_dot";
            this._vFovOriginLabel.Text = "Vertical FOV:";
            // 
            // _vFovTrackBar
            // 
            this._vFovTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vFovTrackBar.Location = new System.Drawing.Point(87, 32);
            this._vFovTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this._vFovTrackBar.Maximum = 1600;
            this._vFovTrackBar.Minimum = 50;
            this._vFovTrackBar.Name = "_vFovTrackBar";
            this._vFovTrackBar.Size = new System.Drawing.Size(217, 45);
            this._vFovTrackBar.TabIndex = 21;
            this._vFovTrackBar.TickFrequency = 100;
            this._vFovTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._vFovTrackBar.Value = 300;
            this._vFovTrackBar.Scroll += new System.EventHandler(this._vFovTrackBarScroll);
            this._vFovTrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this._vFovTrackBarBeginScroll);
            this._vFovTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this._vFovTrackBarEndScroll);
            // 
            // _zoomLabel
            // 
            this._zoomLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._zoomLabel.AutoSize = true;
            this._zoomLabel.Location = new System.Drawing.Point(305, 66);
            this._zoomLabel.Name = "_zoomLabel";
            this._zoomLabel.Size = new System.Drawing.Size(27, 13);
            this._zoomLabel.TabIndex = 28;
            this._zoomLabel.Text = "35%";
            // 
            // _zoomResetButton
            // 
            this._zoomResetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._zoomResetButton.Location = new System.Drawing.Point(346, 61);
            this._zoomResetButton.Name = "_zoomResetButton";
            this._zoomResetButton.Size = new System.Drawing.Size(75, 23);
            this._zoomResetButton.TabIndex = 27;
            this._zoomResetButton.Tag = "TL_Reset";
            this._zoomResetButton.Text = "reset";
            this._zoomResetButton.UseVisualStyleBackColor = true;
            this._zoomResetButton.Click += new System.EventHandler(this._zoomResetButton_Click);
            // 
            // _zoomOriginLabel
            // 
            this._zoomOriginLabel.AutoSize = true;
            this._zoomOriginLabel.Location = new System.Drawing.Point(3, 66);
            this._zoomOriginLabel.Name = "_zoomOriginLabel";
            this._zoomOriginLabel.Size = new System.Drawing.Size(37, 13);
            this._zoomOriginLabel.TabIndex = 26;
            this._zoomOriginLabel.Tag = "TL_Zoom_dotdot";
            this._zoomOriginLabel.Text = "Zoom:";
            // 
            // _zoomTrackBar
            // 
            this._zoomTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._zoomTrackBar.Location = new System.Drawing.Point(87, 61);
            this._zoomTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this._zoomTrackBar.Maximum = 10000;
            this._zoomTrackBar.Name = "_zoomTrackBar";
            this._zoomTrackBar.Size = new System.Drawing.Size(217, 45);
            this._zoomTrackBar.TabIndex = 25;
            this._zoomTrackBar.TickFrequency = 100;
            this._zoomTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._zoomTrackBar.Value = 300;
            this._zoomTrackBar.Scroll += new System.EventHandler(this._zoomTrackBarScroll);
            this._zoomTrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this._zoomTrackBarBeginScroll);
            this._zoomTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this._zoomTrackBarEndScroll);
            // 
            // FieldOfViewUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._zoomLabel);
            this.Controls.Add(this._zoomResetButton);
            this.Controls.Add(this._zoomOriginLabel);
            this.Controls.Add(this._zoomTrackBar);
            this.Controls.Add(this._vFovLabel);
            this.Controls.Add(this._hFovResetButton);
            this.Controls.Add(this._vFovOriginLabel);
            this.Controls.Add(this._vFovTrackBar);
            this.Controls.Add(this._hFovLabel);
            this.Controls.Add(this._vFovResetButton);
            this.Controls.Add(this._hFovOriginLabel);
            this.Controls.Add(this._hFovTrackBar);
            this.Name = "FieldOfViewUC";
            this.Size = new System.Drawing.Size(424, 87);
            ((System.ComponentModel.ISupportInitialize)(this._hFovTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vFovTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._zoomTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TrackBar _hFovTrackBar;
        private System.Windows.Forms.Label _hFovOriginLabel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button _vFovResetButton;
        private System.Windows.Forms.Label _hFovLabel;
        private System.Windows.Forms.Label _vFovLabel;
        private System.Windows.Forms.Button _hFovResetButton;
        private System.Windows.Forms.Label _vFovOriginLabel;
        private System.Windows.Forms.TrackBar _vFovTrackBar;
        private System.Windows.Forms.Label _zoomLabel;
        private System.Windows.Forms.Button _zoomResetButton;
        private System.Windows.Forms.Label _zoomOriginLabel;
        private System.Windows.Forms.TrackBar _zoomTrackBar;
    }
}
