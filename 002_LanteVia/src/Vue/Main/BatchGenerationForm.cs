/*
 * Hosts a batch generation user control in a topmost form and registers itself in
 * Data.BatchGenerationForm. When the user closes the form, it is hidden instead of closed. Most
 * public methods forward to the control. Worker threads call UpdateDataFromOutsideThread, which
 * queues InternalUpdate onto the UI thread with BeginInvoke. InternalUpdate then reads the probe
 * count and clears the pending flag.
 */
#region Using Directives

using LanteVia.Tools;
using LanteVia.Tools.Generic;
using System.Collections.Generic;
using System.Windows.Forms;
using LanteVia.Properties;
using IBRenderLib;

#endregion

namespace LanteVia.Vue.Main
{
    /// <inheritdoc cref="CALROREXForm" />
    /// <summary>
    ///     this is a singleton form
    /// </summary>
    public partial class BatchGenerationForm : CALROREXForm
    {
        /// <summary>
        /// Set before BeginInvoke and cleared at the end of InternalUpdate. It is volatile because
        /// worker threads read it.
        /// </summary>
        volatile bool _updateProbeOutsideThread;
        InternalUpdateDelegate _internalDelegate;
        MainView _parent;
        public string MeteoFileName { get { return _generationUc.MeteoFileName; } set { _generationUc.MeteoFileName = value; } }

        public BatchGenerationForm(MainView parent)
        {
            // In design mode the constructor stops here, so InitializeComponent and the
            // registration in Data do not run.
            if (ApplicationTool.IsInDesignMode())
                return;

            Tag = "TL_BatchGenerationForm";
            InitializeComponent();
            Icon = Resources.soft_icon;
            Data.BatchGenerationForm = this;
            TopMost = true;
            _parent = parent;
            _updateProbeOutsideThread = false;
            _internalDelegate = InternalUpdate;
            // Size here comes from InitializeComponent, so the form cannot be shrunk below its
            // designed size.
            MinimumSize = Size;
        }

        private void FormClose(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into a hide; other close reasons let the form close
            // normally.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Data.BatchGenerationForm.Hide();
            e.Cancel = true;
        }

        public void ShowBatchGeneration()
        {
            Show();
            Visible = true;
            _generationUc.ShowBatchGeneration();
        }

        public void UpdateSkyDataGridView(List<IBSkyLightParameter> data, M_PERIOD_TYPE periodType)
        {
            _generationUc.UpdateSkyDataGridView(data, periodType);
        }

        public void UpdateDataFromOutsideThread()
        {
            // Coalesces calls from worker threads: while one marshalled update is pending, later
            // requests are dropped, and a hidden form is never refreshed.
            // Under Mono a form being shown is Visible before its handle exists, and BeginInvoke
            // then throws.
            if (!Visible || !IsHandleCreated || _updateProbeOutsideThread)
                return;
            _updateProbeOutsideThread = true;
            BeginInvoke(_internalDelegate);
        }

        void InternalUpdate()
        {
            var nbProbe = Data.ProbeEngineWrapper.GetNbProbe();
            _generationUc.UpdatePotentialProbeComputation(nbProbe);
            // The flag is cleared last, so requests that arrive while the control is updating are
            // still dropped.
            _updateProbeOutsideThread = false;
        }

        public void AskForEnableUi()
        {
            _generationUc.AskForEnableUi();
        }
    }
}
