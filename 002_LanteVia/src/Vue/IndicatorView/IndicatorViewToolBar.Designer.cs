using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using MultiLanguageTool = LanteVia.Tools.MultiLanguage.MultiLanguageTool;

namespace LanteVia.Vue.IndicatorView
{
    public class IndicatorViewToolBar : System.Windows.Forms.UserControl, IDLSUserControlFunc
    {
        private IndicatorViewForm _parentForm;
        private Color _defaultColorButton;
        private Color _enableColorButton;
        private Color _unableColorButton;


        private IContainer components = null;
        private System.Windows.Forms.Button _askComputeLoop;

        public IndicatorViewForm IndicParentForm
        {
            get
            {
                return this._parentForm;
            }
            set
            {
                this._parentForm = value;
            }
        } // IndicParentForm

        public IndicatorViewToolBar()
        {
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();

                this._parentForm = null;

                this._defaultColorButton = this._askComputeLoop.BackColor;
                this._enableColorButton  = Color.OliveDrab;
                this._unableColorButton  = Color.RosyBrown;
            }
        } // IndicatorViewToolBar

        public void SpecificTranslation()
        {
        } // SpecificTranslation

        public void AskComputation()
        {
            InputWrapper.GetInstance().PushAskIndicatorComputation();
        } // AskComputation

        private void _askComputeOnce_Click(object sender, EventArgs e)
        {
            this.AskComputation();
        } // _askComputeOnce_Click

        private void _askComputeLoop_Click(object sender, EventArgs e)
        {
            this._parentForm.SwitchComputationLoop();

            this.SetCorrectComputationButtonAppearence();
        } // _askComputeLoop_Click

        public void SetCorrectComputationButtonAppearence()
        {
            if (!this._parentForm.IsComputationLooping())
            {
                this._askComputeLoop.BackColor      = this._defaultColorButton;
                this._askComputeLoop.BackgroundImage = Resources.play;
            }
            else
            {
                this._askComputeLoop.BackColor       = this._enableColorButton;
                this._askComputeLoop.BackgroundImage = Resources.pause;
            }
        } // SetCorrectComputationButtonAppearence

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        private void InitializeComponent()
        {
            this._askComputeLoop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _askComputeLoop
            // 
            this._askComputeLoop.BackgroundImage = global::LanteVia.Properties.Resources.play;
            this._askComputeLoop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._askComputeLoop.Dock = System.Windows.Forms.DockStyle.Left;
            this._askComputeLoop.Location = new System.Drawing.Point(0, 0);
            this._askComputeLoop.Name = "_askComputeLoop";
            this._askComputeLoop.Size = new System.Drawing.Size(18, 15);
            this._askComputeLoop.TabIndex = 6;
            this._askComputeLoop.UseVisualStyleBackColor = true;
            this._askComputeLoop.Click += new System.EventHandler(this._askComputeLoop_Click);
            // 
            // IndicatorViewToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._askComputeLoop);
            this.Name = "IndicatorViewToolBar";
            this.Size = new System.Drawing.Size(332, 15);
            this.ResumeLayout(false);

        } // InitializeComponent
    }
} // LanteVia.Vue.IndicatorView
