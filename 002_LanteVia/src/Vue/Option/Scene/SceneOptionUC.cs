/*
 * Shows the sky box path in a read-only text box, filled from BaseDataRepresentation on Load. Its
 * button opens a modal SkyBoxCreationForm with this control as ParentSceneUC.
 */
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Vue.Option.Project;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Vue.Option.Scene
{
    /// <summary>
    /// Scene options: shows the project's sky box path and opens the sky box creation window,
    /// which writes the new path back through SkyboxPath.
    /// </summary>
    public class SceneOptionUC : UserControl, IDLSUserControlFunc
    {
        private IContainer components = null;
        private GroupBox _sceneGroupBox;
        private Label _skyboxPathLabel;
        private TextBox _skyboxPathTextBox;
        private Button _generateSkyboxButton;

        public string SkyboxPath
        {
            get { return _skyboxPathTextBox.Text; }
            set { _skyboxPathTextBox.Text = value; }
        }

        public SceneOptionUC()
        {
            // In design mode no child control is built, so the designer shows an empty control; at
            // run time every field is set here.
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();
            }
        }

        public void SpecificTranslation()
        {
        }

        private void SceneOptionUCLoad(object sender, EventArgs e)
        {
            // Read on Load, so the path shown is the one when the control first appears, not the
            // one at construction.
            SkyboxPath = BaseDataRepresentation.GetInstance().SkyboxPath();
        }

        private void GenerateSkyboxButtonClick(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns, since a form shown
            // modally is not disposed on close by itself.
            using (SkyBoxCreationForm skyBoxCreationForm = new SkyBoxCreationForm())
            {
                skyBoxCreationForm.UC.ParentSceneUC = this;
                skyBoxCreationForm.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._sceneGroupBox = new GroupBox();
            this._skyboxPathLabel = new Label();
            this._skyboxPathTextBox = new TextBox();
            this._generateSkyboxButton = new Button();
            this._sceneGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _sceneGroupBox
            // 
            this._sceneGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._sceneGroupBox.Controls.Add(this._skyboxPathLabel);
            this._sceneGroupBox.Controls.Add(this._skyboxPathTextBox);
            this._sceneGroupBox.Controls.Add(this._generateSkyboxButton);
            this._sceneGroupBox.Location = new Point(3, 3);
            this._sceneGroupBox.Name = "_sceneGroupBox";
            this._sceneGroupBox.Size = new Size(567, 80);
            this._sceneGroupBox.TabIndex = 0;
            this._sceneGroupBox.Tag = Resources.TL_Scene_Configuration;
            this._sceneGroupBox.Text = "Scene configuration";
            // 
            // _skyboxPathLabel
            // 
            this._skyboxPathLabel.Location = new Point(6, 22);
            this._skyboxPathLabel.Name = "_skyboxPathLabel";
            this._skyboxPathLabel.Size = new Size(120, 20);
            this._skyboxPathLabel.Tag = Resources.TL_Skybox_Path_dotdot;
            this._skyboxPathLabel.Text = "Skybox path...";
            this._skyboxPathLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _skyboxPathTextBox
            // 
            this._skyboxPathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._skyboxPathTextBox.Location = new Point(132, 22);
            this._skyboxPathTextBox.Name = "_skyboxPathTextBox";
            this._skyboxPathTextBox.ReadOnly = true;
            this._skyboxPathTextBox.Size = new Size(429, 20);
            this._skyboxPathTextBox.TabIndex = 1;
            // 
            // _generateSkyboxButton
            // 
            this._generateSkyboxButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._generateSkyboxButton.Location = new Point(431, 48);
            this._generateSkyboxButton.Name = "_generateSkyboxButton";
            this._generateSkyboxButton.Size = new Size(130, 23);
            this._generateSkyboxButton.TabIndex = 2;
            this._generateSkyboxButton.Tag = Resources.TL_Generate_Skybox;
            this._generateSkyboxButton.Text = "Generate skybox";
            this._generateSkyboxButton.Click += new EventHandler(this.GenerateSkyboxButtonClick);
            // 
            // SceneOptionUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._sceneGroupBox);
            this.Name = "SceneOptionUC";
            this.Size = new Size(573, 479);
            this.Load += new EventHandler(this.SceneOptionUCLoad);
            this._sceneGroupBox.ResumeLayout(false);
            this._sceneGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
