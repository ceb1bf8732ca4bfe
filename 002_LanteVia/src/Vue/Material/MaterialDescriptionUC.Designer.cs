namespace LanteVia.Vue.Material
{
    partial class MaterialDescriptionUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this._materialPictureBox = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this._materialLibNameLabel = new System.Windows.Forms.Label();
            this._materialDescriptionTabControl = new System.Windows.Forms.TabControl();
            this._basicDefTab = new System.Windows.Forms.TabPage();
            this._advancedDefTab = new System.Windows.Forms.TabPage();
            this._materialDefinitionTextBox = new System.Windows.Forms.RichTextBox();
            this._materialNameLabel = new System.Windows.Forms.Label();
            this._applyModificationButton = new System.Windows.Forms.Button();
            this._cancelModificationButton = new System.Windows.Forms.Button();
            this._interactivDefinitionUc = new BasicMaterialDefinitionUC();
            ((System.ComponentModel.ISupportInitialize)(this._materialPictureBox)).BeginInit();
            this._materialDescriptionTabControl.SuspendLayout();
            this._basicDefTab.SuspendLayout();
            this._advancedDefTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(134, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "TL_Name_of_material";
            this.label1.Text = "Name of material";
            // 
            // _materialPictureBox
            // 
            this._materialPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._materialPictureBox.Location = new System.Drawing.Point(0, 0);
            this._materialPictureBox.Name = "_materialPictureBox";
            this._materialPictureBox.Size = new System.Drawing.Size(128, 128);
            this._materialPictureBox.TabIndex = 1;
            this._materialPictureBox.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(134, 26);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 3;
            this.label2.Tag = "TL_Library";
            this.label2.Text = "Library";
            // 
            // _materialLibNameLabel
            // 
            this._materialLibNameLabel.AutoSize = true;
            this._materialLibNameLabel.Location = new System.Drawing.Point(149, 42);
            this._materialLibNameLabel.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this._materialLibNameLabel.Name = "_materialLibNameLabel";
            this._materialLibNameLabel.Size = new System.Drawing.Size(72, 13);
            this._materialLibNameLabel.TabIndex = 4;
            this._materialLibNameLabel.Tag = "NOTRANSLATION";
            this._materialLibNameLabel.Text = "material name";
            // 
            // _materialDescriptionTabControl
            // 
            this._materialDescriptionTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._materialDescriptionTabControl.Controls.Add(this._basicDefTab);
            this._materialDescriptionTabControl.Controls.Add(this._advancedDefTab);
            this._materialDescriptionTabControl.Location = new System.Drawing.Point(0, 138);
            this._materialDescriptionTabControl.Name = "_materialDescriptionTabControl";
            this._materialDescriptionTabControl.SelectedIndex = 0;
            this._materialDescriptionTabControl.Size = new System.Drawing.Size(366, 141);
            this._materialDescriptionTabControl.TabIndex = 0;
            this._materialDescriptionTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this._materialDescriptionTabControl_Selecting);
            // 
            // _basicDefTab
            // 
            this._basicDefTab.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this._basicDefTab.Controls.Add(this._interactivDefinitionUc);
            this._basicDefTab.Location = new System.Drawing.Point(4, 22);
            this._basicDefTab.Name = "_basicDefTab";
            this._basicDefTab.Padding = new System.Windows.Forms.Padding(3);
            this._basicDefTab.Size = new System.Drawing.Size(358, 115);
            this._basicDefTab.TabIndex = 0;
            this._basicDefTab.Tag = "TL_Basic_definition";
            this._basicDefTab.Text = "Basic Definition";
            // 
            // _advancedDefTab
            // 
            this._advancedDefTab.Controls.Add(this._materialDefinitionTextBox);
            this._advancedDefTab.Location = new System.Drawing.Point(4, 22);
            this._advancedDefTab.Name = "_advancedDefTab";
            this._advancedDefTab.Padding = new System.Windows.Forms.Padding(3);
            this._advancedDefTab.Size = new System.Drawing.Size(358, 115);
            this._advancedDefTab.TabIndex = 1;
            this._advancedDefTab.Tag = "TL_Advanced_definition";
            this._advancedDefTab.Text = "Advanced definition";
            this._advancedDefTab.UseVisualStyleBackColor = true;
            // 
            // _materialDefinitionTextBox
            // 
            this._materialDefinitionTextBox.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this._materialDefinitionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._materialDefinitionTextBox.Location = new System.Drawing.Point(3, 3);
            this._materialDefinitionTextBox.Name = "_materialDefinitionTextBox";
            this._materialDefinitionTextBox.Size = new System.Drawing.Size(352, 109);
            this._materialDefinitionTextBox.TabIndex = 0;
            this._materialDefinitionTextBox.Text = "";
            this._materialDefinitionTextBox.TextChanged += new System.EventHandler(this.AdvancedDefinitionDetectChanged);
            // 
            // _materialNameLabel
            // 
            this._materialNameLabel.AutoSize = true;
            this._materialNameLabel.Location = new System.Drawing.Point(149, 13);
            this._materialNameLabel.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this._materialNameLabel.Name = "_materialNameLabel";
            this._materialNameLabel.Size = new System.Drawing.Size(71, 13);
            this._materialNameLabel.TabIndex = 5;
            this._materialNameLabel.Text = "this is a name";
            // 
            // _applyModificationButton
            // 
            this._applyModificationButton.Location = new System.Drawing.Point(286, 4);
            this._applyModificationButton.Name = "_applyModificationButton";
            this._applyModificationButton.Size = new System.Drawing.Size(75, 23);
            this._applyModificationButton.TabIndex = 6;
            this._applyModificationButton.Tag = "TL_Apply";
            this._applyModificationButton.Text = "Apply";
            this._applyModificationButton.UseVisualStyleBackColor = true;
            this._applyModificationButton.Click += new System.EventHandler(this._applyModificationButton_Click);
            // 
            // _cancelModificationButton
            // 
            this._cancelModificationButton.Location = new System.Drawing.Point(286, 33);
            this._cancelModificationButton.Name = "_cancelModificationButton";
            this._cancelModificationButton.Size = new System.Drawing.Size(75, 23);
            this._cancelModificationButton.TabIndex = 7;
            this._cancelModificationButton.Tag = "TL_Cancel";
            this._cancelModificationButton.Text = "Cancel";
            this._cancelModificationButton.UseVisualStyleBackColor = true;
            this._cancelModificationButton.Click += new System.EventHandler(this._cancelModificationButton_Click);
            // 
            // _interactivDefinitionUc
            // 
            this._interactivDefinitionUc.Dock = System.Windows.Forms.DockStyle.Fill;
            this._interactivDefinitionUc.Location = new System.Drawing.Point(3, 3);
            this._interactivDefinitionUc.Name = "_interactivDefinitionUc";
            this._interactivDefinitionUc.Size = new System.Drawing.Size(352, 109);
            this._interactivDefinitionUc.TabIndex = 0;
            // 
            // MaterialDescriptionUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cancelModificationButton);
            this.Controls.Add(this._applyModificationButton);
            this.Controls.Add(this._materialNameLabel);
            this.Controls.Add(this._materialDescriptionTabControl);
            this.Controls.Add(this._materialLibNameLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._materialPictureBox);
            this.Controls.Add(this.label1);
            this.Name = "MaterialDescriptionUC";
            this.Size = new System.Drawing.Size(366, 279);
            ((System.ComponentModel.ISupportInitialize)(this._materialPictureBox)).EndInit();
            this._materialDescriptionTabControl.ResumeLayout(false);
            this._basicDefTab.ResumeLayout(false);
            this._advancedDefTab.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox _materialPictureBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _materialLibNameLabel;
        private System.Windows.Forms.TabControl _materialDescriptionTabControl;
        private System.Windows.Forms.TabPage _basicDefTab;
        private System.Windows.Forms.TabPage _advancedDefTab;
        private System.Windows.Forms.RichTextBox _materialDefinitionTextBox;
        private System.Windows.Forms.Label _materialNameLabel;
        private System.Windows.Forms.Button _applyModificationButton;
        private System.Windows.Forms.Button _cancelModificationButton;
        private BasicMaterialDefinitionUC _interactivDefinitionUc;
    }
}
