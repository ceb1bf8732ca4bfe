/*
 * Shows loading progress by polling the IBRepresentedData singleton from the UI thread. It updates
 * two progress bars with their percentages, a translated message, the current file name and an
 * animated please-wait caption. StartLoadingJob resets the bars and then runs DoJob. DoJob returns
 * only when the loading state reaches M_LOADING_DONE or Data.KillProgramDetected is set. The child
 * controls are built only outside design mode.
 */
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using IBRenderLib;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
namespace LanteVia.Vue.Main
{
    public class LoadingUc : UserControl, IDLSUserControlFunc
    {
        private DoJobDelegate _doJobDelegate;
        private IContainer components;
        private ProgressBar _overallProgressBar;
        private ProgressBar _fileProgressBar;
        private Label _loadingFileGeneralLabel;
        private Label _overallLoadLabel;
        private Label _filePercentLoadLabel;
        private Label _overallMessageLabel;
        private Label _fileloadLabel;

        public Label OverallLoadingLabel
        {
            get
            {
                return _overallLoadLabel;
            }
            set
            {
                _overallLoadLabel = value;
            }
        }
        public Label FileLoadingLabel
        {
            get
            {
                return _filePercentLoadLabel;
            }
            set
            {
                _filePercentLoadLabel = value;
            }
        }


        public LoadingUc()
        {
            // In the designer the controls are not created, so the control's fields stay null
            // there.
            if ( !ApplicationTool.IsInDesignMode() )
            {           
                InitializeComponent();       
                this._doJobDelegate = new DoJobDelegate(DoJob);
            }
        }
        public void SpecificTranslation()
        {
           
        }

        /// <summary>
        /// Only the bars are reset; the labels keep their last text until DoJob's first pass.
        /// </summary>
        public void Clean()
        {
            this._overallProgressBar.Value = 0;
            this._fileProgressBar.Value = 0;
        }

        public void StartLoadingJob()
        {
            Clean();
            DoJob();
        }

        private void DoJob()
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            IBRepresentedData rd = IBRepresentedData.GetInstance();
            M_LOADING_STATE state = rd.LoadingState;
            
            // The original caption is kept so the dots can be wrapped around it on each tick and
            // restored when the loop ends.
            string generalFileLoading = _loadingFileGeneralLabel.Text;
            int counter = 0; 
            // A do-while, so the display is refreshed at least once even if loading is already
            // done.
            do
            {
                string dots = "";
                float overAllPercent = rd.GetOverallPercent();
                float tmpFilePercent = rd.GetLoadingTmpFilePercent();
                int overAllValue = (int)( (float)overAllPercent*this._overallProgressBar.Maximum);
                int tmpFileValue = (int)( (float)tmpFilePercent*this._fileProgressBar.Maximum);
                this._overallLoadLabel.Text = (overAllPercent * 100).ToString("00.0")+" %";
                this._filePercentLoadLabel.Text = (tmpFilePercent * 100).ToString("00.0")+ " %";
                this._overallMessageLabel.Text = mlt.GetTranslateMsg( rd.GetLoadingMsgTranslationKey() );
                // A fraction above 1, such as 1.02, would give 10200, so it is clamped to Maximum.
                this._overallProgressBar.Value = overAllValue > _overallProgressBar.Maximum? _overallProgressBar.Maximum : overAllValue;
                this._fileProgressBar.Value = tmpFileValue > _fileProgressBar.Maximum ? _fileProgressBar.Maximum : tmpFileValue;
                this._fileloadLabel.Text = rd.GetLoadingTmpFileName();
                state = rd.LoadingState;
                // Adds counter+1 ". " pairs; counter cycles 0 to 3, so the caption is wrapped in
                // 1, 2, 3, 4, then 1 dots again.
                for ( int i = 0; i <= counter; i++)
                {
                    dots += ". ";
                }
                counter = (counter + 1) %4;
                this._loadingFileGeneralLabel.Text = dots + generalFileLoading+dots;
                
                Refresh();
                Invalidate();
                Update();
                Refresh();
                // Because the loop blocks the UI thread, DoEvents pumps pending messages so the
                // window repaints and responds; the 350 ms sleep sets the tick rate.
                Application.DoEvents();
                Thread.Sleep(350);

            } while (rd.LoadingState != M_LOADING_STATE.M_LOADING_DONE && !Data.KillProgramDetected);
            // After the loop, the plain caption is restored and both bars are shown full.
            this._loadingFileGeneralLabel.Text = generalFileLoading;
            this._overallProgressBar.Value = this._overallProgressBar.Maximum;
            this._fileProgressBar.Value = this._overallProgressBar.Maximum;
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
            this._overallProgressBar = new ProgressBar();
            this._fileProgressBar = new ProgressBar();
            this._loadingFileGeneralLabel = new Label();
            this._overallLoadLabel = new Label();
            this._filePercentLoadLabel = new Label();
            this._overallMessageLabel = new Label();
            this._fileloadLabel = new Label();
            this.SuspendLayout();
            // 
            // _overallProgressBar
            // 
            this._overallProgressBar.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)| AnchorStyles.Right));
            this._overallProgressBar.BackColor = System.Drawing.SystemColors.Control;
            this._overallProgressBar.Location = new System.Drawing.Point(0, 30);
            this._overallProgressBar.Maximum = 10000;
            this._overallProgressBar.Name = "_overallProgressBar";
            this._overallProgressBar.Size = new System.Drawing.Size(597, 20);
            this._overallProgressBar.Step = 1;
            this._overallProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this._overallProgressBar.TabIndex = 0;
            // 
            // _fileProgressBar
            // 
            this._fileProgressBar.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this._fileProgressBar.Location = new System.Drawing.Point(3, 83);
            this._fileProgressBar.Maximum = 10000;
            this._fileProgressBar.Name = "_fileProgressBar";
            this._fileProgressBar.Size = new System.Drawing.Size(597, 20);
            this._fileProgressBar.Step = 1;
            this._fileProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this._fileProgressBar.TabIndex = 1;
            // 
            // _loadingFileGeneralLabel
            // 
            this._loadingFileGeneralLabel.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this._loadingFileGeneralLabel.Location = new System.Drawing.Point(3, 106);
            this._loadingFileGeneralLabel.Name = "_loadingFileGeneralLabel";
            this._loadingFileGeneralLabel.Size = new System.Drawing.Size(597, 13);
            this._loadingFileGeneralLabel.TabIndex = 2;
            this._loadingFileGeneralLabel.Tag = "TL_Loading_file_please_wait";
            this._loadingFileGeneralLabel.Text = "Loading, please wait ...";
            this._loadingFileGeneralLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _overallLoadLabel
            // 
            this._overallLoadLabel.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this._overallLoadLabel.BackColor = System.Drawing.Color.Transparent;
            this._overallLoadLabel.Location = new System.Drawing.Point(0, 14);
            this._overallLoadLabel.Name = "_overallLoadLabel";
            this._overallLoadLabel.Size = new System.Drawing.Size(597, 13);
            this._overallLoadLabel.TabIndex = 3;
            this._overallLoadLabel.Text = "0 %";
            this._overallLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _filePercentLoadLabel
            // 
            this._filePercentLoadLabel.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this._filePercentLoadLabel.Location = new System.Drawing.Point(0, 67);
            this._filePercentLoadLabel.Name = "_filePercentLoadLabel";
            this._filePercentLoadLabel.Size = new System.Drawing.Size(597, 13);
            this._filePercentLoadLabel.TabIndex = 4;
            this._filePercentLoadLabel.Text = "0 %";
            this._filePercentLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _overallMessageLabel
            // 
            this._overallMessageLabel.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this._overallMessageLabel.Location = new System.Drawing.Point(0, 0);
            this._overallMessageLabel.Name = "_overallMessageLabel";
            this._overallMessageLabel.Size = new System.Drawing.Size(597, 14);
            this._overallMessageLabel.TabIndex = 5;
            this._overallMessageLabel.Text = "do some stuff";
            this._overallMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _fileloadLabel
            // 
            this._fileloadLabel.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this._fileloadLabel.Location = new System.Drawing.Point(0, 53);
            this._fileloadLabel.Name = "_fileloadLabel";
            this._fileloadLabel.Size = new System.Drawing.Size(597, 14);
            this._fileloadLabel.TabIndex = 6;
            this._fileloadLabel.Text = "File xxx";
            this._fileloadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoadingUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._fileloadLabel);
            this.Controls.Add(this._overallMessageLabel);
            this.Controls.Add(this._filePercentLoadLabel);
            this.Controls.Add(this._overallLoadLabel);
            this.Controls.Add(this._loadingFileGeneralLabel);
            this.Controls.Add(this._fileProgressBar);
            this.Controls.Add(this._overallProgressBar);
            this.Name = "LoadingUc";
            this.Size = new System.Drawing.Size(597, 126);
            this.ResumeLayout(false);
        }
    }
}
