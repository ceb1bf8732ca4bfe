using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Tools.Generic
{
    /// <summary>
    /// Small window shown while a worker thread runs. StartWaiting starts the moving bar and
    /// StopWaiting stops it; StopWaiting may be called from the worker thread.
    /// </summary>
    public class WaitingForm : Form
    {
        private Label _label;
        private ProgressBar _progressBar;

        public WaitingForm()
        {
            InitializeComponent();
            _label.Text = MultiLanguageTool.GetInstance().GetTranslateMsg(Resources.TL_LoadingPleaseWait);
        }

        public void StartWaiting()
        {
            _progressBar.Style = ProgressBarStyle.Marquee;
            _progressBar.MarqueeAnimationSpeed = 30;
            Cursor = Cursors.WaitCursor;
        }

        public void StopWaiting()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(StopWaiting));
                return;
            }

            _progressBar.MarqueeAnimationSpeed = 0;
            _progressBar.Style = ProgressBarStyle.Continuous;
            _progressBar.Value = _progressBar.Maximum;
            Cursor = Cursors.Default;
        }

        private void InitializeComponent()
        {
            _label = new Label();
            _progressBar = new ProgressBar();
            SuspendLayout();
            // 
            // _label
            // 
            _label.Location = new Point(12, 9);
            _label.Size = new Size(276, 20);
            _label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _progressBar
            // 
            _progressBar.Location = new Point(12, 36);
            _progressBar.Size = new Size(276, 20);
            _progressBar.Style = ProgressBarStyle.Continuous;
            // 
            // WaitingForm
            // 
            ClientSize = new Size(300, 68);
            ControlBox = false;
            Controls.Add(_label);
            Controls.Add(_progressBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Icon = Resources.soft_icon;
            ResumeLayout(false);
        }
    }
}
