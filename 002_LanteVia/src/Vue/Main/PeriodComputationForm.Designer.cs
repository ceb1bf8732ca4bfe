using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using LanteVia.Tools.Generic;

namespace LanteVia.Vue.Main
{
    public class PeriodComputationForm : CALROREXForm
    {
        private IContainer components = null;
        private PerdiodComputationUc _perdiodComputationUc;

        public PeriodComputationForm()
        {
            if (!Tools.ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.TopMost         = true;
            }
        } // PeriodComputationForm

        private void FormClose(object sender, FormClosingEventArgs e)
        {
            DialogResult = DialogResult.Cancel;       
        } // FormClose

        public void DoEN10372018()
        {
            _perdiodComputationUc.GenerateEN170372018();
        } // DoEN10372018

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PeriodComputationForm));
            _perdiodComputationUc = new LanteVia.Vue.Main.PerdiodComputationUc();
            this.SuspendLayout();
            // 
            // _perdiodComputationUc
            // 
            this._perdiodComputationUc.Dock = DockStyle.Fill;
            this._perdiodComputationUc.Location = new System.Drawing.Point(0, 0);
            this._perdiodComputationUc.Name = "_perdiodComputationUc";
            this._perdiodComputationUc.Size = new System.Drawing.Size(300, 200);
            this._perdiodComputationUc.TabIndex = 0;
            // 
            // PeriodComputationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 221);
            this.Controls.Add(this._perdiodComputationUc);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PeriodComputationForm";
            this.Tag = "TL_PeriodComputationForm";
            this.Text = "PeriodComputationForm";
            this.ResumeLayout(false);

        } // InitializeComponent
    }
} // LanteVia.Vue.Main
