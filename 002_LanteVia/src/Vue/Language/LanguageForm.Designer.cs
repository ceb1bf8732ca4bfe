using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Vue.Main;

namespace LanteVia.Vue.Language
{
	public class LanguageForm : CALROREXForm
	{
		private MainView _parent;
		private IContainer components;
		private LanteVia.Vue.Language.LanguageUC languageUC1;

		public LanguageForm(MainView parent)
		{
            this.InitializeComponent();
			
            // App icon
            //
            this.Icon = LanteVia.Properties.Resources.soft_icon;
			
			this._parent = parent;
		} // LanguageForm

		private void FormClose(object sender, EventArgs e)
		{	
		    Data.LanguageForm = null;
		} // FormClose
	
		protected override void Dispose( bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} // Dispose

		private void InitializeComponent()
		{
			this.languageUC1 = new LanteVia.Vue.Language.LanguageUC();
			this.SuspendLayout();
			// 
			// languageUC1
			// 
			this.languageUC1.Location = new System.Drawing.Point(-1, 2);
			this.languageUC1.Name = "languageUC1";
			this.languageUC1.Size = new System.Drawing.Size(297, 275);
			this.languageUC1.TabIndex = 0;
			// 
			// LanguageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.languageUC1);
			this.Name = "LanguageForm";
			this.Text = "Language";
			this.FormClosed += new FormClosedEventHandler(this.FormClose);
			this.ResumeLayout(false);
		} // InitializeComponent
	}
} // LanteVia.Vue.Language
