/*
 * Shows a single SkyBoxCreationUC that fills the whole window under the "Skybox" title. The
 * application icon is set after InitializeComponent has built the layout. The UC property lets
 * callers read or replace the reference to that inner control.
 */
namespace LanteVia.Vue.Option.Project
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public class SkyBoxCreationForm : LanteVia.Tools.Generic.CALROREXForm
	{
		private System.ComponentModel.IContainer components;
		private SkyBoxCreationUC skyBoxCreationUC1;
		public SkyBoxCreationUC UC
		{
			get
			{
				return this.skyBoxCreationUC1;
			}
			set
			{
				this.skyBoxCreationUC1 = value;
			}
		}
		public SkyBoxCreationForm()
		{
			this.InitializeComponent();
			base.Icon = LanteVia.Properties.Resources.soft_icon;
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
			this.skyBoxCreationUC1 = new LanteVia.Vue.Option.Project.SkyBoxCreationUC();
			this.SuspendLayout();
			this.skyBoxCreationUC1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skyBoxCreationUC1.Location = new System.Drawing.Point(0, 0);
			this.skyBoxCreationUC1.Name = "skyBoxCreationUC1";
			this.skyBoxCreationUC1.Size = new System.Drawing.Size(352, 273);
			this.skyBoxCreationUC1.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(352, 273);
			base.Controls.Add(this.skyBoxCreationUC1);
			base.Name = "Skybox";
			this.Text = "Skybox";
			this.ResumeLayout(false);
		}
	}
}
