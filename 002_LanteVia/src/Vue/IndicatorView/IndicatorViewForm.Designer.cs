using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.RenderingViews;
using IBRenderLib;
using LanteVia.Vue.Main;

namespace LanteVia.Vue.IndicatorView
{
    public class IndicatorViewForm : CALROREXForm
    {
        private volatile bool             _updateIndicatorOutsideThread;
        private          InternalUpdateDelegate _internalDelegate;
        private          InternalUpdateDelegate _stopDelegate;

        private bool               _computationLoop;
        private bool               _lastComputationLoopStatus;

        private MainView           _parent;
        private IContainer         components = null;
        private IndicatorViewUc    _indicatorViewUc;

        public IndicatorViewForm(MainView parent)
        {
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();

                this.Icon        = Resources.soft_icon;
                this._parent     = parent;
                this._updateIndicatorOutsideThread = false;
                this._computationLoop              = false;
                this._lastComputationLoopStatus    = this._computationLoop;                
                this._indicatorViewUc.IndicatorViewToolBar.IndicParentForm = this;

                _internalDelegate = InternalUpdate;
                _stopDelegate     = InternalEndComputationLoop;
            }
        } // IndicatorViewForm

        #region Update des données
        public void UpdateDataFromOutsideThread()
        {
            // Under Mono a form being shown is Visible before its handle exists, and BeginInvoke
            // then throws.
            if (this.Visible && this.IsHandleCreated && !this._updateIndicatorOutsideThread )
            {
                this._updateIndicatorOutsideThread = true;
                this.BeginInvoke(this._internalDelegate);
            }
        } // UpdateDataFromOutsideThread

        public void RevertComputaionLoopState()
        {
            this._computationLoop = this._lastComputationLoopStatus;
        } // RevertComputaionLoopState

        public void EndComputationLoop()
        {
            this.ForceComputationStop(); // Stop computation
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(this._stopDelegate);
            }
        } // EndComputationLoop
        
        private void InternalEndComputationLoop()
        {
            this.Visible = false; // Close this form

            // The refresh that clears the flag is queued on this thread, so it runs inside the wait.
            while(this._updateIndicatorOutsideThread)
            {
                Application.DoEvents();
            }
            this._lastComputationLoopStatus = this._computationLoop; // Save last computation loop state on an internal field 
        } // InternalEndComputationLoop
        
        public void Clean()
        {
            this._indicatorViewUc.IndicatorViewDataGrid.DataGridView.Rows.Clear();
        }//Clean

        #region empty and filled cell functions
        private void EmptyCell(RenderingViewForm rForm, DataGridViewRow row)
        {
            int i = -1;
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = rForm.Name;
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = "---";
            row.Cells[i].ToolTipText = "";
        } // EmptyCell

        private void FilledCell(RenderingViewForm rForm, DataGridViewRow row, IBIndicator indicator)
        {
            int i = -1;
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = rForm.Name;
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetDGP().ToString("0.0000");
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetDGI().ToString("00");
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetUGR().ToString("00");
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetDGR().ToString("00");
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetVCP().ToString("00");
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetCGI().ToString("00");
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetUGP().ToString("0.0000");
            row.Cells[i].ToolTipText = "";
            (row.Cells[++i] as DataGridViewTextBoxCell).Value = indicator.GetLVeil().ToString("00");
            row.Cells[i].ToolTipText = "";
        } // FilledCell
        #endregion

        private void InternalUpdate()
        {        
            MultiLanguageTool translator = MultiLanguageTool.GetInstance();

            DataGridView dataGridIndicator = this._indicatorViewUc.IndicatorViewDataGrid.DataGridView;
            int rowNum   = -1;
            int rowCount = Data.RenderingViewFormList.Count;

            if (rowCount > 0 && rowCount != dataGridIndicator.Rows.Count)
            {
                dataGridIndicator.Rows.Clear();
                dataGridIndicator.Rows.Add(rowCount);
            }

            foreach (RenderingViewForm rForm in Data.RenderingViewFormList)
            {
                IBView      view       = rForm.AssociateView;
                IBIndicator indicator  = null;
                DataGridViewRow row = dataGridIndicator.Rows[++rowNum];
                M_CAMERA_TYPE   camType    = view.GetCameraType();

                if (row.Cells.Count <= 0)
                {
                    row.CreateCells(dataGridIndicator);
                }

                if (!this._computationLoop)
                {
                    row.DefaultCellStyle.BackColor = Color.White;
                    this.EmptyCell(rForm, row);
                }
                else
                {
                    if (camType == M_CAMERA_TYPE.M_WEST || camType == M_CAMERA_TYPE.M_EAST || camType == M_CAMERA_TYPE.M_SOUTH || camType == M_CAMERA_TYPE.M_NORTH)
                    {
                        row.DefaultCellStyle.BackColor = Color.White;

                        view.GetIndicator(ref indicator);
                        if (!view.IsIndicatorComputed())
                        {
                            this.EmptyCell(rForm, row);
                        }
                        else
                        {
                            if (indicator.GetComputationConfidence() != 0.0)
                            {
                                this.FilledCell(rForm, row, indicator);
                            }
                        } // if _view.IsIndicatorComputed() ... else

                    } // if camType == ...
                    else
                    {
                        row.DefaultCellStyle.BackColor = Color.Red;
                        this.EmptyCell(rForm, row);                      
                    }
                } // if _computationLoop ... else
            } // for each RenderingViewForm rForm ...

            if (this._computationLoop)
            {
                this._indicatorViewUc.IndicatorViewToolBar.AskComputation();
            }
            this._updateIndicatorOutsideThread = false;
        } // InternalUpdate
        #endregion

        public void SwitchComputationLoop()
        {
            this._computationLoop = !this._computationLoop;
        } // SwitchComputationLoop

        public bool IsComputationLooping()
        {
            return this._computationLoop;
        } // IsComputationLooping

        public void ForceComputationStop()
        {
            this._computationLoop = false;
            this._indicatorViewUc.IndicatorViewToolBar.SetCorrectComputationButtonAppearence();
        } // ForceComputationStop

        private void FormClose(object sender, FormClosingEventArgs e)
        {
            this.ForceComputationStop();
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Data.IndicatorViewForm.Hide();
            e.Cancel = true;
        } // FormClose

        private void ChangeVisibility(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                foreach (RenderingViewForm rForm in Data.RenderingViewFormList)
                {
                    rForm.RenderingControl.RenderingToolBar.EnableIndicatorWindowsButton();
                }
            }
            else
            {
                foreach (RenderingViewForm rForm in Data.RenderingViewFormList)
                {
                    rForm.RenderingControl.RenderingToolBar.DisableIndicatorWindowsButton();
                }
            }
        } // ChangeVisibility

        #region Resize from border
        private enum HitTest
        {
            Caption     = 0x2,
            Transparent = -1,
            Nowhere     = 0x0,
            Client      = 0x1,
            Left        = 0xA,
            Right       = 0xB,
            Top         = 0xC,
            TopLeft     = 0xD,
            TopRight    = 0xE,
            Bottom      = 0xF,
            BottomLeft  = 0x10,
            BottomRight = 0x11,
            Border      = 0x12
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == 0x84) // WM_NCHITTEST
            {
                var result = (HitTest)m.Result.ToInt32();

                if (result == HitTest.Left || result == HitTest.Right)
                    m.Result = (IntPtr)HitTest.Caption;
                if (result == HitTest.TopLeft || result == HitTest.TopRight)
                    m.Result = (IntPtr)HitTest.Top;
                if (result == HitTest.BottomLeft || result == HitTest.BottomRight)
                    m.Result = (IntPtr)HitTest.Bottom;
            }
        } // WndProc
        #endregion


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
            this._indicatorViewUc = new IndicatorViewUc();
            SuspendLayout();
            // 
            // _indicatorViewUc
            // 
            this._indicatorViewUc.Dock = DockStyle.Fill;
            this._indicatorViewUc.Location = new System.Drawing.Point(0, 0);
            this._indicatorViewUc.Name = "_indicatorViewUc";
            this._indicatorViewUc.Size = new System.Drawing.Size(562, 100);
            this._indicatorViewUc.TabIndex = 0;
            // 
            // IndicatorViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 100);
            this.Controls.Add(this._indicatorViewUc);
            this.Name = "IndicatorViewForm";
            this.Tag = "TL_Indicator";
            this.Text = "IndicatorViewForm";
            this.FormClosing += new FormClosingEventHandler(this.FormClose);
            this.VisibleChanged += new System.EventHandler(this.ChangeVisibility);
            ResumeLayout(false);
        } // InitializeComponent
    }
} // LanteVia.Vue.IndicatorView
