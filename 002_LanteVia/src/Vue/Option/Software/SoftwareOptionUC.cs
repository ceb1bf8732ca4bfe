/*
 * Stacks the path, language and technic panels into one option view. SpecificTranslation has
 * nothing of its own to translate.
 */
namespace LanteVia.Vue.Option.Software
{
	using LanteVia.Tools;
	using LanteVia.Vue.Language;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class SoftwareOptionUC : UserControl, IDLSUserControlFunc
	{
		private System.ComponentModel.IContainer components;
		private PathConfiguration _pathConfiguration;
		private LanguageUC languageUC1;
		private TechnicConfiguration technicConfiguration1;
		public SoftwareOptionUC()
		{
			this.InitializeComponent();
		}
		public void SpecificTranslation()
		{
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// All three children dock Top, and the last one added, _pathConfiguration, is laid out
		/// first. This gives the order path, language, technic from the top.
		/// </summary>
		private void InitializeComponent()
		{
			this.technicConfiguration1 = new LanteVia.Vue.Option.Software.TechnicConfiguration();
			this.languageUC1 = new LanteVia.Vue.Language.LanguageUC();
			this._pathConfiguration = new LanteVia.Vue.Option.Software.PathConfiguration();
			this.SuspendLayout();
			this.technicConfiguration1.Dock = System.Windows.Forms.DockStyle.Top;
			this.technicConfiguration1.Location = new System.Drawing.Point(0, 161);
			this.technicConfiguration1.Name = "technicConfiguration1";
			this.technicConfiguration1.Size = new System.Drawing.Size(602, 63);
			this.technicConfiguration1.TabIndex = 5;
			this.languageUC1.Dock = System.Windows.Forms.DockStyle.Top;
			this.languageUC1.Location = new System.Drawing.Point(0, 97);
			this.languageUC1.Name = "languageUC1";
			this.languageUC1.Size = new System.Drawing.Size(602, 64);
			this.languageUC1.TabIndex = 4;
			this._pathConfiguration.Dock = System.Windows.Forms.DockStyle.Top;
			this._pathConfiguration.Location = new System.Drawing.Point(0, 0);
			this._pathConfiguration.Name = "_pathConfiguration";
			this._pathConfiguration.Size = new System.Drawing.Size(602, 97);
			this._pathConfiguration.TabIndex = 3;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.technicConfiguration1);
			base.Controls.Add(this.languageUC1);
			base.Controls.Add(this._pathConfiguration);
			base.Name = "SoftwareOptionUC";
			base.Size = new System.Drawing.Size(602, 202);
			this.ResumeLayout(false);
		}
	}
}
