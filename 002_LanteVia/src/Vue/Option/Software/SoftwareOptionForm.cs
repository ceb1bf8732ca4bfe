/*
 * Wraps SoftwareOptionUC in a titled window with the application icon. On close it sets
 * Data.SoftwareOptionForm to null, so that shared reference no longer points at a closed form.
 */
namespace LanteVia.Vue.Option.Software
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class SoftwareOptionForm : LanteVia.Tools.Generic.CALROREXForm
	{
		private LanteVia.Vue.Main.MainView _parent;
		private System.ComponentModel.IContainer components;
		private SoftwareOptionUC softwareOptionUC1;
		public SoftwareOptionForm(LanteVia.Vue.Main.MainView parent)
		{
			this.InitializeComponent();
			base.Icon = LanteVia.Properties.Resources.soft_icon;
			this._parent = parent;
		}
		/// <summary>
		/// Registered on FormClosed in InitializeComponent.
		/// </summary>
		private void FormClose(object sender, EventArgs e)
		{
			Data.SoftwareOptionForm = null;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.softwareOptionUC1 = new LanteVia.Vue.Option.Software.SoftwareOptionUC();
			this.SuspendLayout();
			this.softwareOptionUC1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.softwareOptionUC1.Location = new System.Drawing.Point(0, 0);
			this.softwareOptionUC1.Name = "softwareOptionUC1";
			this.softwareOptionUC1.Size = new System.Drawing.Size(598, 202);
			this.softwareOptionUC1.TabIndex = 0;
			this.softwareOptionUC1.Tag = "TL_INFO_AND_LANGUGAGE_FORM_NAME";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(598, 202);
			base.Controls.Add(this.softwareOptionUC1);
			base.Name = "SoftwareOptionForm";
			this.Tag = "TL_INFO_AND_LANGUGAGE_FORM_NAME";
			this.Text = "Option";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClose);
			this.ResumeLayout(false);
		}
	}
}
