/*
 * Lays out the probe window's content: a tool bar docked across the top and a grid filling the
 * space below, both reachable through get-only properties.
 */
using LanteVia.Tools;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanteVia.Vue.ProbeView
{
    /// <summary>
    /// Content of the probe window: the probe tool bar docked on top, the probe grid filling the
    /// rest.
    /// </summary>
    public class ProbeViewUC : UserControl, IDLSUserControlFunc
    {
        private IContainer components = null;
        private ProbeViewToolBar _probeToolBar;
        private ProbeDataGridViewUC _probeDataGridView;

        public ProbeViewToolBar ProbeToolBar
        {
            get { return _probeToolBar; }
        }

        public ProbeDataGridViewUC ProbeDataGridView
        {
            get { return _probeDataGridView; }
        }

        public ProbeViewUC()
        {
            // In design mode no child controls are created, so both properties return null there.
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();
            }
        }

        public void SpecificTranslation()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before the tool bar because WinForms docks controls from the last
        /// added back to the first, so the tool bar takes its top strip first and the Fill grid
        /// gets only what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this._probeToolBar = new ProbeViewToolBar();
            this._probeDataGridView = new ProbeDataGridViewUC();
            this.SuspendLayout();
            // 
            // _probeToolBar
            // 
            this._probeToolBar.Dock = DockStyle.Top;
            this._probeToolBar.Location = new System.Drawing.Point(0, 0);
            this._probeToolBar.Name = "_probeToolBar";
            this._probeToolBar.Size = new System.Drawing.Size(1067, 24);
            this._probeToolBar.TabIndex = 0;
            // 
            // _probeDataGridView
            // 
            this._probeDataGridView.Dock = DockStyle.Fill;
            this._probeDataGridView.Location = new System.Drawing.Point(0, 24);
            this._probeDataGridView.Name = "_probeDataGridView";
            this._probeDataGridView.Size = new System.Drawing.Size(1067, 232);
            this._probeDataGridView.TabIndex = 1;
            // 
            // ProbeViewUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._probeDataGridView);
            this.Controls.Add(this._probeToolBar);
            this.Name = "ProbeViewUC";
            this.Size = new System.Drawing.Size(1067, 256);
            this.ResumeLayout(false);
        }
    }
}
