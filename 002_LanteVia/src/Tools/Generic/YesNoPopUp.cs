using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Tools.Generic
{
    /// <summary>
    /// Modal question box: ShowDialog returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    public class YesNoPopUp : Form
    {
        private Label _label;
        private Button _yesButton;
        private Button _noButton;

        public Label Label { get { return _label; } }
        public Button YesButton { get { return _yesButton; } }
        public Button NoButton { get { return _noButton; } }

        public YesNoPopUp()
        {
            MultiLanguageTool multiLanguage = MultiLanguageTool.GetInstance();

            InitializeComponent();
            _yesButton.Text = multiLanguage.GetTranslateMsg(Resources.TL_Yes);
            _noButton.Text = multiLanguage.GetTranslateMsg(Resources.TL_No);
        }

        private void InitializeComponent()
        {
            _label = new Label();
            _yesButton = new Button();
            _noButton = new Button();
            SuspendLayout();
            // 
            // _label
            // 
            _label.Dock = DockStyle.Fill;
            _label.Padding = new Padding(10);
            _label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _yesButton
            // 
            _yesButton.Anchor = AnchorStyles.Bottom;
            _yesButton.DialogResult = DialogResult.Yes;
            _yesButton.Location = new Point(70, 88);
            _yesButton.Size = new Size(75, 23);
            // 
            // _noButton
            // 
            _noButton.Anchor = AnchorStyles.Bottom;
            _noButton.DialogResult = DialogResult.No;
            _noButton.Location = new Point(155, 88);
            _noButton.Size = new Size(75, 23);
            // 
            // YesNoPopUp
            // 
            AcceptButton = _yesButton;
            CancelButton = _noButton;
            ClientSize = new Size(300, 120);
            Padding = new Padding(0, 0, 0, 36);
            Controls.Add(_label);
            Controls.Add(_yesButton);
            Controls.Add(_noButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Icon = Resources.soft_icon;
            ResumeLayout(false);
        }
    }
}
