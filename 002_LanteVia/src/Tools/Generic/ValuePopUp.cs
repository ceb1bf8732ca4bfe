using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Tools.Generic
{
    /// <summary>
    /// Modal prompt for one value under a label: ShowDialog returns DialogResult.OK (Enter) or
    /// DialogResult.Cancel. TextBoxPopUp and NumericUpDownPopUp give it their input control.
    /// </summary>
    public class ValuePopUp : Form
    {
        private Label _label;
        protected readonly Control _input;
        private Button _okButton;
        private Button _cancelButton;

        public Label Label { get { return _label; } }

        protected ValuePopUp(Control input)
        {
            MultiLanguageTool multiLanguage = MultiLanguageTool.GetInstance();

            _input = input;
            InitializeComponent();
            _okButton.Text = multiLanguage.GetTranslateMsg(Resources.TL_OK);
            _cancelButton.Text = multiLanguage.GetTranslateMsg(Resources.TL_Cancel);
        }

        private void InitializeComponent()
        {
            _label = new Label();
            _okButton = new Button();
            _cancelButton = new Button();
            SuspendLayout();
            // 
            // _label
            // 
            _label.Location = new Point(12, 9);
            _label.Size = new Size(276, 36);
            _label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // _input
            // 
            _input.Location = new Point(12, 50);
            _input.Size = new Size(276, 20);
            _input.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // _okButton
            // 
            _okButton.Anchor = AnchorStyles.Bottom;
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Location = new Point(70, 88);
            _okButton.Size = new Size(75, 23);
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = AnchorStyles.Bottom;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Location = new Point(155, 88);
            _cancelButton.Size = new Size(75, 23);
            // 
            // ValuePopUp
            // 
            AcceptButton = _okButton;
            CancelButton = _cancelButton;
            ClientSize = new Size(300, 120);
            Controls.Add(_label);
            Controls.Add(_input);
            Controls.Add(_okButton);
            Controls.Add(_cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Icon = Resources.soft_icon;
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Modal text prompt.
    /// </summary>
    public class TextBoxPopUp : ValuePopUp
    {
        public TextBoxPopUp() : base(new TextBox()) { }

        public TextBox TextBox { get { return (TextBox)_input; } }
    }

    /// <summary>
    /// Modal number prompt.
    /// </summary>
    public class NumericUpDownPopUp : ValuePopUp
    {
        public NumericUpDownPopUp() : base(new NumericUpDown()) { }

        public NumericUpDown NumericUpDown { get { return (NumericUpDown)_input; } }
    }
}
