/*
 * A fixed-border, always-on-top window that hosts a LoadingUc filling its client area, and
 * registers itself in Data.LoadingForm when constructed. StartLoadingJob shows the window, then
 * runs the control's blocking progress loop. A close by the user only hides the window, so the
 * same instance can be shown again later.
 */
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanteVia.Vue.Main
{
    public class LoadingForm : CALROREXForm
    {
        /// <summary>
        /// 512 is the Win32 CS_NOCLOSE class style (0x200); OR-ing it into ClassStyle disables the
        /// window's close button.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 512;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CP_NOCLOSE_BUTTON;
                return cp;
            }
        }
        private MainView _parent;
        private IContainer components;
        private LoadingUc _loadingUc;

        public LoadingForm(MainView parent)
        {
            Tag = "TL_LoadingForm";
            InitializeComponent();
            Icon = Resources.soft_icon;
            Data.LoadingForm = this;
            this.TopMost = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this._parent = parent;
        }

        /// <summary>
        /// Only a user close is cancelled and turned into a hide; closes for other reasons, such as
        /// application exit, go ahead.
        /// </summary>
        private void FormClose(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Data.LoadingForm.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// The window is shown first because the control's loop runs on this thread and keeps
        /// control until loading finishes.
        /// </summary>
        public void StartLoadingJob()
        {
            this.Show();
            this.Visible = true;
            this._loadingUc.StartLoadingJob();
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
            this._loadingUc = new LoadingUc();
            this.SuspendLayout();
            // 
            // _loadingUc
            // 
            this._loadingUc.Dock = DockStyle.Fill;
            this._loadingUc.Location = new System.Drawing.Point(0, 0);
            this._loadingUc.Name = "_loadingUc";
            this._loadingUc.Size = new System.Drawing.Size(391, 298);
            this._loadingUc.TabIndex = 0;
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 125);
            this.Controls.Add(this._loadingUc);
            this.Name = "LoadingForm";
            this.Text = "LoadingForm";
            FormClosing += new FormClosingEventHandler(FormClose);
            this.ResumeLayout(false);

        }
    }
}
