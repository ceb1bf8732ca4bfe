using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;

namespace LanteVia.Vue.Language
{
    public class LanguageUC : System.Windows.Forms.UserControl, IDLSUserControlFunc
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private RadioButton _englishRadioButton;
        private RadioButton _frenchRadioButton;

        public LanguageUC()
        {
            this.InitializeComponent();

            if (!ApplicationTool.IsInDesignMode())
            {
                this.AssignLanguage();
            }
        } // LanguageUC

        public void SpecificTranslation()
        {
        } // SpecificTranslation

        private void ChangeLanguage(string language)
        {
            MultiLanguageTool.GetInstance().ChangeCultureFromValue(language);
        } // ChangeLanguage

        private void FrenchRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (this._frenchRadioButton.Checked)
            {
                this.ChangeLanguage(Resources.CULTURE_FR);
            }
        } // FrenchRadioButtonCheckedChanged

        private void EnglishRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (this._englishRadioButton.Checked)
            {
                this.ChangeLanguage(Resources.CULTURE_EN);
            }
        } // EnglishRadioButtonCheckedChanged

        public void AssignLanguage()
        {
            string selectedLanguage = MultiLanguageTool.GetInstance().ActualCulture;

            if (selectedLanguage == Resources.CULTURE_EN)
            {
                this._englishRadioButton.Checked = true;
            }
            else
            {
                if (selectedLanguage == Resources.CULTURE_FR)
                {
                    this._frenchRadioButton.Checked = true;
                }
                else
                {
                    selectedLanguage = Resources.CULTURE_EN; // correct the bad input
                    this._englishRadioButton.Checked = true;
                } // if CULTURE_FR ... else
            } // if CULTURE_EN ... else
        } // AssignLanguage

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        private void InitializeComponent()
        {
            this.groupBox1        = new System.Windows.Forms.GroupBox();
            this._englishRadioButton = new System.Windows.Forms.RadioButton();
            this._frenchRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
        	// 
        	// groupBox1
        	// 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.groupBox1.Controls.Add(this._englishRadioButton);
        	this.groupBox1.Controls.Add(this._frenchRadioButton);
        	this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 194);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
	        // 
	        // _englishRadioButton
	        // 
	        this._englishRadioButton.AutoSize = true;
            this._englishRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this._englishRadioButton.Location = new System.Drawing.Point(3, 42);
	        this._englishRadioButton.Name = "_englishRadioButton";
	        this._englishRadioButton.Size = new System.Drawing.Size(70, 20);
	        this._englishRadioButton.TabIndex = 1;
	        this._englishRadioButton.TabStop = true;
	        this._englishRadioButton.Tag = "TL_English";
	        this._englishRadioButton.Text = "English";
	        this._englishRadioButton.UseVisualStyleBackColor = true;
	        this._englishRadioButton.CheckedChanged += new System.EventHandler(this.EnglishRadioButtonCheckedChanged);
	        // 
	        // _frenchRadioButton
	        // 
	        this._frenchRadioButton.AutoSize = true;
            this._frenchRadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this._frenchRadioButton.Location = new System.Drawing.Point(3, 19);
	        this._frenchRadioButton.Name = "_frenchRadioButton";
	        this._frenchRadioButton.Size = new System.Drawing.Size(67, 20);
	        this._frenchRadioButton.TabIndex = 0;
	        this._frenchRadioButton.TabStop = true;
	        this._frenchRadioButton.Tag = "TL_French";
	        this._frenchRadioButton.Text = "French";
	        this._frenchRadioButton.UseVisualStyleBackColor = true;
	        this._frenchRadioButton.CheckedChanged += new System.EventHandler(this.FrenchRadioButtonCheckedChanged);
        	// 
        	// LanguageUC
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.groupBox1);
        	this.Name = "LanguageUC";
        	this.Size = new System.Drawing.Size(378, 194);
        	this.groupBox1.ResumeLayout(false);
        	this.groupBox1.PerformLayout();
        	this.ResumeLayout(false);
        	this.PerformLayout();

        } // InitializeComponent
    }
} // LanteVia.Vue.Language
