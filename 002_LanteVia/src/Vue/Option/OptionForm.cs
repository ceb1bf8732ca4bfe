using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Vue.Main;

namespace LanteVia.Vue.Option {
	/// <summary>
	/// Window hosting the option control; only one is tracked through Data.OptionForm.
	/// </summary>
	public class OptionForm : CALROREXForm {
		#region Attributes

		private MainView _parent;

		#endregion

		#region Constructor

		public OptionForm(MainView parent) {
			// Outside design mode only, so the designer can open the form without the parent or
			// resources.
			if (!ApplicationTool.IsInDesignMode()) {
				_parent = parent;

				InitializeComponent();

				Icon = Resources.soft_icon;
			}
		}

		#endregion Constructor

		public void Initialize() {
			_optionUC.Initialize();
		}

		#region Events

		/// <summary>
		/// Clears the shared reference so a new options window is created the next time one is
		/// requested.
		/// </summary>
		private void FormClose(object sender, EventArgs e) {
			Data.OptionForm = null;
		}

		#endregion Events
		#region Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		private OptionUC _optionUC;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			_optionUC = new OptionUC();
			SuspendLayout();
			// 
			// _optionUC
			// 
			_optionUC.Dock = DockStyle.Fill;
			_optionUC.Location = new System.Drawing.Point(0, 0);
			_optionUC.Name = "_optionUC";
			_optionUC.Size = new System.Drawing.Size(672, 650);
			_optionUC.TabIndex = 0;
			// 
			// OptionForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(672, 650);
			Controls.Add(_optionUC);
			Name = "OptionForm";
			Text = "Option";
			Tag = "TL_Project_Option";
			FormClosed += FormClose;
			ResumeLayout(false);
		}

		#endregion
	}
}
