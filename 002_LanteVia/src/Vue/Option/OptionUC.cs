using System.ComponentModel;
using System.Windows.Forms;
using LanteVia.Tools;
using LanteVia.Vue.Option.Scene;

namespace LanteVia.Vue.Option {
	/// <summary>
	/// Hosts the scene options filling the whole control; it has no translatable text of its own.
	/// </summary>
	public class OptionUC : UserControl, IDLSUserControlFunc {
		#region Constructor

		public OptionUC() {
			// Child controls are created only at run time, so the designer shows this control
			// empty.
			if (!ApplicationTool.IsInDesignMode()) {
				InitializeComponent();
			}
		}

		#endregion

		public void SpecificTranslation() {

		}

		/// <summary>
		/// Kept for the interface contract; has no run-time work yet.
		/// </summary>
		public void Initialize() {
			if (!ApplicationTool.IsInDesignMode()) {

			}
		}

		#region Designer

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

  private SceneOptionUC _sceneOptionUC;

		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this._sceneOptionUC = new SceneOptionUC();
			this.SuspendLayout();
			// 
			// _sceneOptionUC
			// 
			this._sceneOptionUC.Dock = DockStyle.Fill;
			this._sceneOptionUC.Location = new System.Drawing.Point(0, 0);
			this._sceneOptionUC.Name = "_sceneOptionUC";
			this._sceneOptionUC.Size = new System.Drawing.Size(573, 479);
			this._sceneOptionUC.TabIndex = 0;
			// 
			// OptionUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this._sceneOptionUC);
			this.Name = "OptionUC";
			this.Size = new System.Drawing.Size(573, 479);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
