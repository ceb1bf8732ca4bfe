using LanteVia.Tools;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanteVia.Vue.IndicatorView
{
    /// <summary>
    /// Content of the indicator window: the tool bar on top of the indicator grid.
    /// </summary>
    public class IndicatorViewUc : UserControl, IDLSUserControlFunc
    {
        private IContainer components = null;
        private IndicatorViewToolBar _indicatorViewToolBar;
        private IndicatorViewDataGrid _indicatorViewDataGrid;

        public IndicatorViewToolBar IndicatorViewToolBar
        {
            get { return this._indicatorViewToolBar; }
        } // IndicatorViewToolBar

        public IndicatorViewDataGrid IndicatorViewDataGrid
        {
            get { return this._indicatorViewDataGrid; }
        } // IndicatorViewDataGrid

        public IndicatorViewUc()
        {
            if (!ApplicationTool.IsInDesignMode())
            {
                this.InitializeComponent();
            }
        } // IndicatorViewUc

        public void SpecificTranslation()
        {
        } // SpecificTranslation

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        private void InitializeComponent()
        {
            this._indicatorViewToolBar = new IndicatorViewToolBar();
            this._indicatorViewDataGrid = new IndicatorViewDataGrid();
            this.SuspendLayout();
            // 
            // _indicatorViewToolBar
            // 
            this._indicatorViewToolBar.Dock = DockStyle.Top;
            this._indicatorViewToolBar.Location = new System.Drawing.Point(0, 0);
            this._indicatorViewToolBar.Name = "_indicatorViewToolBar";
            this._indicatorViewToolBar.Size = new System.Drawing.Size(562, 15);
            this._indicatorViewToolBar.TabIndex = 0;
            // 
            // _indicatorViewDataGrid
            // 
            this._indicatorViewDataGrid.Dock = DockStyle.Fill;
            this._indicatorViewDataGrid.Location = new System.Drawing.Point(0, 15);
            this._indicatorViewDataGrid.Name = "_indicatorViewDataGrid";
            this._indicatorViewDataGrid.Size = new System.Drawing.Size(562, 85);
            this._indicatorViewDataGrid.TabIndex = 1;
            // 
            // IndicatorViewUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            // The grid is added first so the docked tool bar keeps the top edge.
            this.Controls.Add(this._indicatorViewDataGrid);
            this.Controls.Add(this._indicatorViewToolBar);
            this.Name = "IndicatorViewUc";
            this.Size = new System.Drawing.Size(562, 100);
            this.ResumeLayout(false);
        } // InitializeComponent
    }
} // LanteVia.Vue.IndicatorView
