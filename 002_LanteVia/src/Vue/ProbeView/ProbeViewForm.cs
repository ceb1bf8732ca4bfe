/*
 * Shows probe results in a grid inside a window that the render thread keeps refreshing. Calls
 * from outside the UI thread go through UpdateDataFromOutsideThread. It posts InternalUpdate to
 * the UI thread, then uses two volatile flags and a timestamp to hold off further posts until that
 * update has run and more than 333 ms have passed. A user close only hides the window, and showing
 * or hiding it toggles the probe button on every rendering view in the list. The window procedure
 * limits resizing to the vertical direction.
 */
using LanteVia.Tools;
using IBRenderLib;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using LanteVia.Vue.Main;
using LanteVia.Vue.RenderingViews;
using LanteVia.EngineWrapper;
using LanteVia.Tools.Generic;

namespace LanteVia.Vue.ProbeView
{
    public class ProbeViewForm : CALROREXForm
    {
        /// <summary>
        /// Win32 WM_NCHITTEST result codes; WndProc reads the value the base window procedure
        /// computed through this enum and rewrites some of them.
        /// </summary>
        private enum HitTest
        {
            Caption = 0x2,
            Transparent = -1,
            Nowhere = 0x0,
            Client = 0x1,
            Left = 0x0a,
            Right = 0x0b,
            Top = 0x0c,
            TopLeft = 0x0d,
            TopRight = 0x0e,
            Bottom = 0x0f,
            BottomLeft = 0x10,
            BottomRight = 0x11,
            Border = 0x12,
        }

        /// <summary>
        /// Outside gate set through ForceLock or Lock/UnlockProbeUpdate; volatile because callers
        /// write it while the thread calling UpdateDataFromOutsideThread reads it.
        /// </summary>
        private volatile bool _forceLock;

        #region Threading managing variables

        /// <summary>
        /// True from the moment an update is posted until TryReleaseInternalUpdate finds the
        /// throttle delay has passed; while it is true no new update is posted.
        /// </summary>
        private volatile bool _updateProbeOutsideThread;
        /// <summary>
        /// True while a posted InternalUpdate has not yet finished on the UI thread; the throttle
        /// is only checked once this is false.
        /// </summary>
        private volatile bool _internalUpdateLock;
        private InternalUpdateDelegate _internalDelegate;
        /// <summary>
        /// Time in ms at which the last InternalUpdate finished; the 333 ms throttle is measured
        /// from it.
        /// </summary>
        private long _updateEndingTimestamp;
        private long _updatePostEngingTimestamp;

        #endregion

        private MainView _parent;

        private System.ComponentModel.IContainer components;
        private ProbeViewUC _probeViewUC;

        public bool ForceLock {
            get { return _forceLock; }
            set { _forceLock = value; }
        }

        public ProbeViewUC Uc {
            get { return _probeViewUC; }
            set { _probeViewUC = value; }
        }

        #region Init / Dispose / Destroy

        public ProbeViewForm(MainView parent)
        {
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();
                this.Icon = Properties.Resources.soft_icon;

                // Registers this instance globally; FormClose hides the form through this
                // reference.
                Data.ProbeViewForm = this;
                
                this._parent = parent;

                _updateProbeOutsideThread = false;
                _internalUpdateLock = false;
                // Created once, so every BeginInvoke reuses the same delegate.
                _internalDelegate = InternalUpdate;

                this.Resize += new EventHandler(DoAutoResize);                
            }

        }

        ~ProbeViewForm()
        {

        }

        #endregion

        #region From outside manager

        /// <summary>
        /// Closes the update gate from outside; UpdateDataFromOutsideThread then posts nothing
        /// until it is reopened. The gate is the outside lock, which the throttle never releases.
        /// </summary>
        public void LockProbeUpdate()
        {
            this._forceLock = true;
        }

        public void UnlockProbeUpdate()
        {
            this._forceLock = false;
        }

        #endregion

        #region Window event

        /// <summary>
        /// Keeps the grid filling the client area below the toolbar, e.g. a client height of 256
        /// with a 30 px toolbar gives a 226 px grid.
        /// </summary>
        private void DoAutoResize(Object sender, EventArgs e)
        {
            this._probeViewUC.ProbeDataGridView.Height = this.ClientSize.Height - this._probeViewUC.ProbeToolBar.Height;
        }
        #endregion

        #region Update data

        /// <summary>
        /// Called from outside the UI thread
        /// </summary>
        public void UpdateDataFromOutsideThread()
        {
            // Posts one update at a time. Both flags are set before BeginInvoke so later calls
            // from the render thread skip posting until InternalUpdate has run and the throttle
            // delay has passed.
            // Under Mono a form being shown is Visible before its handle exists, and BeginInvoke
            // then throws.
            if (this.Visible && this.IsHandleCreated && !_forceLock && !_updateProbeOutsideThread)
            {
                _internalUpdateLock = true;
                _updateProbeOutsideThread = true;

                this.BeginInvoke(_internalDelegate);

            }
            else if (_updateProbeOutsideThread && !_internalUpdateLock)
            {
                // Only reached when no update is in flight. This call clears the pending flag if
                // the delay has passed but posts nothing itself, so the following call posts.
                // Example: an update ends at t=1000; a call at 1200 keeps the flag (200 is not
                // over 333), one at 1400 clears it, and the next call posts.
                this.TryReleaseInternalUpdate();
            }
        }

		private void InternalUpdate()
		{

			
			OuputEventWrapper eventWrapper = OuputEventWrapper.GetInstance();
			
			int nbTotalProbes = Data.ProbeEngineWrapper.GetNbProbe();
			int nbAlreadyProcessedProbes = this._probeViewUC.ProbeDataGridView.GetNbProbeTreated();

            // Negative when the grid holds more probes than the engine reports; that case and an
            // engine with no probes both clear the grid rows.
            int nbProbesToTreat = nbTotalProbes - nbAlreadyProcessedProbes;

            if (nbTotalProbes > 0 && nbProbesToTreat >= 0 )
			{
				// Gives the grid the count of new probes first, then the total count.
				this._probeViewUC.ProbeDataGridView.PrepareXTreatedProbe(nbProbesToTreat);
				this._probeViewUC.ProbeDataGridView.AssignProbesData(nbTotalProbes);
			}
			else
			{
				this._probeViewUC.ProbeDataGridView.View.Rows.Clear() ;
			}
			
			// Skipped while the size box has focus, so a value being typed is not overwritten;
			// otherwise shows the size with three decimals and a dot separator, e.g. 0.5 becomes
			// 0.500.
			if (!this._probeViewUC.ProbeToolBar.CALROREXProbeNumericUpDown.Focused)
			{
			    var renderingParamWrapper = IBProbeUtils.GetInstance();
			    this._probeViewUC.ProbeToolBar.CALROREXProbeNumericUpDown.Text = renderingParamWrapper.ProbeSize.ToString("0.000", CultureInfo.InvariantCulture);
			}
			
			//LAST to update
			if (eventWrapper.IsEventTriggered(M_EVENT.PROBE_FILL_COMPLET))
			{
				this._probeViewUC.ProbeDataGridView.UnlockFromExternal();
			}
			
			
			
			// Stamped before the lock is cleared, so when UpdateDataFromOutsideThread next sees
			// the lock released, the throttle measures from this update's end.
			this._updateEndingTimestamp = StringUtils.MilliSecSinceEpoch();
			
			_internalUpdateLock = false;

		}
        private void TryReleaseInternalUpdate()
        {
            this._updatePostEngingTimestamp = StringUtils.MilliSecSinceEpoch();
            // Strictly more than 333 ms must pass since the last InternalUpdate finished.
            if (this._updatePostEngingTimestamp - this._updateEndingTimestamp > 333)
            {
                _updateProbeOutsideThread = false;
            }
        }

        #endregion

        #region Change Visibility

        /// <summary>
        /// Runs on VisibleChanged: enables the show-probe button on each rendering view when the
        /// form is shown and disables it when hidden.
        /// </summary>
        private void ChangeVisibility(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                foreach (var renderingViewForm in Data.RenderingViewFormList)
                {
                    renderingViewForm.RenderingControl.RenderingToolBar.EnableShowProbeWindowsButton();
                }                
            }
            else
            {
                foreach (var renderingViewForm in Data.RenderingViewFormList)
                {
                    renderingViewForm.RenderingControl.RenderingToolBar.DisableShowProbeWindowsButton();
                }                
            }
        }

        private void FormClose(Object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide, which keeps the registered instance; other
            // close reasons let the form close.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Data.ProbeViewForm.Hide();
            e.Cancel = true;
        }


        #endregion

        #region Key and shortcut Key Management

        private void SendKeyUpInformation(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {                
                case Keys.Add:
                    // Keys.Add and Keys.Subtract are the numeric keypad plus and minus.
                    this._probeViewUC.ProbeToolBar.GrowProbe();
                    break;
                case Keys.Subtract:
                    this._probeViewUC.ProbeToolBar.ShrinkProbe();
                    break;
                default:
                    break;
            }
        }

        protected override void CALROREXKeyUp(object sender, KeyEventArgs e)
        {
            // A bare Alt press is ignored; with Alt held the key goes to the global shortcut
            // handler, otherwise to this window's own handling.
            if (e.KeyCode != Keys.Alt)
            {
                if ((ModifierKeys & Keys.Alt) != 0)
                {
                    Data.ManageGlobalKeyboardShortcutKeyUp(sender, e);
                }
                else
                {
                    this.SendKeyUpInformation(e);
                }
            }
        }

        private void SendKeyDownInformation(KeyEventArgs e)
        {
        }

        protected override void CALROREXKeyDown(object sender, KeyEventArgs e)
        {
            // Same routing as key up; the local key-down handler does nothing.
            if (e.KeyCode != Keys.Alt)
            {
                if ((ModifierKeys & Keys.Alt) != 0)
                {
                    Data.ManageGlobalKeyboardShortcutKeyDown(sender, e);
                }
                else
                {
                    this.SendKeyDownInformation(e);
                }
            }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages
            base.WndProc(ref m);
            const int WM_NCHITTEST = 0x84;
            if (m.Msg == WM_NCHITTEST)
            {
                // Remapped after the base computes the hit: dragging a side edge moves the window
                // as the caption does, and corners resize only vertically, matching the fixed
                // width set in InitializeComponent.
                var result = (HitTest)m.Result.ToInt32();
                if (result == HitTest.Left || result == HitTest.Right)
                    m.Result = new IntPtr((int)HitTest.Caption);
                if (result == HitTest.TopLeft || result == HitTest.TopRight)
                    m.Result = new IntPtr((int)HitTest.Top);
                if (result == HitTest.BottomLeft || result == HitTest.BottomRight)
                    m.Result = new IntPtr((int)HitTest.Bottom);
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
        /// <summary>
        /// MinimumSize is read from Size after ClientSize is set, and MaximumSize shares that
        /// width, so only the height can change, up to 10000.
        /// </summary>
        private void InitializeComponent()
        {

            this._probeViewUC = new ProbeViewUC();
            this.SuspendLayout();
            // 
            // _probeViewUC
            // 
            this._probeViewUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this._probeViewUC.AutoSize = true;
            this._probeViewUC.Location = new System.Drawing.Point(0, 0);
            this._probeViewUC.Name = "_probeViewUC";
            this._probeViewUC.Size = new System.Drawing.Size(1067, 258);
            this._probeViewUC.TabIndex = 0;

            this._probeViewUC.Tag = "TL_Probes";

            // 
            // ProbeViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 256);
            this.Controls.Add(this._probeViewUC);
            this.MinimumSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
            this.MaximumSize = new System.Drawing.Size(this.Size.Width, 10000);
            this.MaximizeBox = false;
            this.Name = "ProbeViewForm";
            this.Tag = "TL_Probes";
            this.Text = "ProbeView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClose);
            this.VisibleChanged += new System.EventHandler(this.ChangeVisibility);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
