/*
 * Shows a batch render's progress in a top-most window. StartBatchJob blocks its caller in a
 * polling loop. Every 350 ms it reads the step, both fractions, the view, the goal and the timing
 * figures from the IBRepresentedData and BaseDataRepresentation singletons, and writes them into
 * the title, labels and bars. The shared Data.BatchStep and Data.KillProgramDetected decide when
 * the loop stops. ToBarValue and FormatMessage serve only that loop.
 */
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using IBRenderLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace LanteVia.Vue.Main
{
    /// <summary>
    /// Batch progress window, the batch counterpart of LoadingForm: StartBatchJob shows it and
    /// polls the engine's batch state until the batch thread has ended. Closing only hides it.
    /// </summary>
    public class BatchLoadingForm : CALROREXForm
    {
        /// <summary>
        /// Class style bit that disables the system close box; CreateParams adds it when the window
        /// handle is created.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 512;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // No close box while a batch runs, as for LoadingForm.
                cp.ClassStyle |= CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        private MainView _parent;
        private IContainer components;
        private Label _viewLabel;
        private Label _overallLabel;
        private ProgressBar _overallProgressBar;
        private Label _stepLabel;
        private ProgressBar _stepProgressBar;
        private Label _detailLabel;

        /// <summary>
        /// TopMost keeps the progress above the main view during the blocking loop, and FixedSingle
        /// stops resizing of the fixed layout.
        /// </summary>
        public BatchLoadingForm(MainView owner)
        {
            InitializeComponent();
            Icon = Resources.soft_icon;
            this.TopMost = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this._parent = owner;
        }

        private void FormClose(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Data.BatchLoadingForm.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Blocks the calling thread, keeping the UI alive through DoEvents, until the batch thread
        /// has ended (Data.BatchStep set to ending by the batch post-run) or the program is killed.
        /// The ending state is then consumed, ready for the next batch.
        /// </summary>
        public void StartBatchJob()
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            IBRepresentedData rd = IBRepresentedData.GetInstance();
            BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();

            this.Show();
            this.Visible = true;
            this._overallProgressBar.Value = 0;
            this._stepProgressBar.Value = 0;

            // A do-while, so the window is filled at least once even when the batch has already
            // ended before the first poll.
            do
            {
                M_BATCHSTEP step = rd.GetBatchStep();
                float overallPercent = rd.GetBatchOverallPercent();
                float stepPercent = rd.GetBatchStepPercent();
                string viewName = baseData.GetBatchViewName();
                M_RENDERING_GOAL goal = baseData.GetBatchActualRenderGoal();

                // Markers are filled in order: step, TOTAL minus one, goal, view name. With step 2
                // and TOTAL 6, a text "Step %i/%i" reads "Step 2/5".
                this.Text = FormatMessage(mlt.GetTranslateMsg(Resources.TL_BatchLoadingForm), (int)step, (int)M_BATCHSTEP.TOTAL - 1, goal.ToString(), viewName);
                this._viewLabel.Text = mlt.GetTranslateMsg(Resources.TL_View_Name) + " : " + viewName + "    " + mlt.GetTranslateMsg(Resources.TL_RenderingGoal) + " : " + goal.ToString();
                // Fractions show as percentages with at least two integer digits: 0.05 gives "05.0
                // %", and 0.4567 gives "45.7 %".
                this._overallLabel.Text = mlt.GetTranslateMsg(Resources.TL_RunningOverallProgressBarLabel) + " : " + (overallPercent * 100).ToString("00.0") + " %";
                this._stepLabel.Text = mlt.GetTranslateMsg(Resources.TL_RunningRenderingProgressBarLabel) + " : " + (stepPercent * 100).ToString("00.0") + " %";
                // With the bars' Maximum of 10000, a fraction of 0.4567 moves the bar to 4567.
                this._overallProgressBar.Value = ToBarValue(overallPercent, this._overallProgressBar);
                this._stepProgressBar.Value = ToBarValue(stepPercent, this._stepProgressBar);
                // Durations arrive as seconds, and TimeSpan prints them as hh:mm:ss, so 3725 shows
                // as 01:02:05.
                this._detailLabel.Text =
                    mlt.GetTranslateMsg(Resources.TL_NbSample) + " : " + rd.GetBatchNbSample() + "\n" +
                    mlt.GetTranslateMsg(Resources.TL_RenderingStability) + " : " + (rd.GetBatchActualRenderingStability() * 100).ToString("0.0") + " %\n" +
                    mlt.GetTranslateMsg(Resources.TL_IndicatorStability) + " (" + rd.GetBatchIndicatorStabilityType() + ") : " + (rd.GetBatchActualIndicatorStability() * 100).ToString("0.0") + " %\n" +
                    mlt.GetTranslateMsg(Resources.TL_RenderingDuration) + " : " + TimeSpan.FromSeconds(rd.GetBatchRenderingDuration()) + "\n" +
                    mlt.GetTranslateMsg(Resources.TL_OverallDuration) + " : " + TimeSpan.FromSeconds(rd.GetBatchActualTotalDuration()) + "\n" +
                    mlt.GetTranslateMsg(Resources.TL_TimeLeftEstimation) + " : " + TimeSpan.FromSeconds(rd.GetBatchDurationLeftEstimation());

                Refresh();
                // Pumps pending window messages so repaints, input and the export posted by the
                // engine thread are handled during the blocking loop.
                Application.DoEvents();
                // The pause sets the refresh rate and keeps the loop from spinning the CPU between
                // polls.
                Thread.Sleep(350);

            } while (Data.BatchStep != BATCHSTEP.BATCHSTEP_ENDING && !Data.KillProgramDetected);

            Data.BatchStep = BATCHSTEP.BATCHSTEP_NONE;
            // Both bars are set full at the end, because the last poll may have read a value below
            // 100 %.
            this._overallProgressBar.Value = this._overallProgressBar.Maximum;
            this._stepProgressBar.Value = this._stepProgressBar.Maximum;
        }

        /// <summary>
        /// Fraction 0..1 to a bar value, clamped because ProgressBar.Value throws out of range.
        /// </summary>
        private static int ToBarValue(float percent, ProgressBar bar)
        {
            // The cast truncates: 0.12345 gives 1234. Then 1.2 gives 12000 and -0.1 gives -1000,
            // which the next line clamps to 10000 and 0.
            int value = (int)(percent * bar.Maximum);
            return Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }

        /// <summary>
        /// Fills the printf-like %i and %s markers of a translated text in order.
        /// </summary>
        private static string FormatMessage(string format, params object[] args)
        {
            int index = 0;
            // index is captured by the lambda, so each match takes the next arg. Markers beyond
            // the args stay as written, and extra args are ignored: "%i of %i" with the single arg
            // 3 gives "3 of %i".
            return Regex.Replace(format, "%[is]", match => index < args.Length ? Convert.ToString(args[index++]) : match.Value);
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
        /// Both bars get Maximum 10000, so ToBarValue moves them in steps of 0.01 %.
        /// </summary>
        private void InitializeComponent()
        {
            this._viewLabel = new Label();
            this._overallLabel = new Label();
            this._overallProgressBar = new ProgressBar();
            this._stepLabel = new Label();
            this._stepProgressBar = new ProgressBar();
            this._detailLabel = new Label();
            this.SuspendLayout();
            // 
            // _viewLabel
            // 
            this._viewLabel.Location = new Point(6, 6);
            this._viewLabel.Size = new Size(388, 14);
            this._viewLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _overallLabel
            // 
            this._overallLabel.Location = new Point(6, 24);
            this._overallLabel.Size = new Size(388, 14);
            this._overallLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _overallProgressBar
            // 
            this._overallProgressBar.Location = new Point(6, 40);
            this._overallProgressBar.Maximum = 10000;
            this._overallProgressBar.Size = new Size(388, 20);
            this._overallProgressBar.Style = ProgressBarStyle.Continuous;
            // 
            // _stepLabel
            // 
            this._stepLabel.Location = new Point(6, 64);
            this._stepLabel.Size = new Size(388, 14);
            this._stepLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _stepProgressBar
            // 
            this._stepProgressBar.Location = new Point(6, 80);
            this._stepProgressBar.Maximum = 10000;
            this._stepProgressBar.Size = new Size(388, 20);
            this._stepProgressBar.Style = ProgressBarStyle.Continuous;
            // 
            // _detailLabel
            // 
            this._detailLabel.Location = new Point(6, 106);
            this._detailLabel.Size = new Size(388, 84);
            // 
            // BatchLoadingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 196);
            this.Controls.Add(this._viewLabel);
            this.Controls.Add(this._overallLabel);
            this.Controls.Add(this._overallProgressBar);
            this.Controls.Add(this._stepLabel);
            this.Controls.Add(this._stepProgressBar);
            this.Controls.Add(this._detailLabel);
            this.Name = "BatchLoadingForm";
            this.Text = "BatchLoadingForm";
            this.FormClosing += new FormClosingEventHandler(FormClose);
            this.ResumeLayout(false);
        }
    }
}
