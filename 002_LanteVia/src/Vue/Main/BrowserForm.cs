/*
 * Hosts a BrowserUc filling a 1024×768 window, and SetUrl passes the address straight to it. The
 * FormClosing handler cancels a user close, so the form and its browser control survive and can be
 * shown again.
 */
using LanteVia.Properties;
using LanteVia.Tools.Generic;
using LanteVia.Vue.Browser;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanteVia.Vue.Main
{
    /// <summary>
    /// Window hosting the browser control. Closing only hides it, so the single instance in
    /// Data.BrowserForm is reused for the next page.
    /// </summary>
    public class BrowserForm : CALROREXForm
    {
        private IContainer components;
        private BrowserUc _browserUc;

        public BrowserForm()
        {
            Tag = Resources.TL_BrowserForm;
            InitializeComponent();
            Icon = Resources.soft_icon;
        }

        /// <summary>
        /// Works while the form is hidden, because hiding keeps the browser control alive between
        /// pages.
        /// </summary>
        public void SetUrl(string url)
        {
            _browserUc.SetUrl(url);
        }

        private void FormClose(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide; closing the application still closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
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
            this._browserUc = new BrowserUc();
            this.SuspendLayout();
            // 
            // _browserUc
            // 
            this._browserUc.Dock = DockStyle.Fill;
            this._browserUc.Location = new System.Drawing.Point(0, 0);
            this._browserUc.Name = "_browserUc";
            this._browserUc.Size = new System.Drawing.Size(1024, 768);
            this._browserUc.TabIndex = 0;
            // 
            // BrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this._browserUc);
            this.Name = "BrowserForm";
            this.Text = "BrowserForm";
            this.FormClosing += new FormClosingEventHandler(FormClose);
            this.ResumeLayout(false);
        }
    }
}
