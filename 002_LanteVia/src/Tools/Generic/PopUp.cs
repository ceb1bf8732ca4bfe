using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Tools.Generic
{
    /// <summary>
    /// The message of a PopUp: a LinkLabel where an area that starts before the text (a caller that found no
    /// "http" in it) leaves the message without a link.
    /// </summary>
    public class PopUpLabel : LinkLabel
    {
        public new LinkArea LinkArea
        {
            get { return base.LinkArea; }
            set { base.LinkArea = value.Start < 0 ? new LinkArea(0, 0) : value; }
        }
    }

    /// <summary>
    /// Modal message box with one OK button. The message is a LinkLabel with no link until a
    /// caller sets LinkArea; clicking a link opens the linked text.
    /// </summary>
    public class PopUp : Form
    {
        private PopUpLabel _label;
        private Button _okButton;

        public PopUpLabel Label { get { return _label; } }
        public Button OkButton { get { return _okButton; } }

        public PopUp()
        {
            InitializeComponent();
            _okButton.Text = MultiLanguageTool.GetInstance().GetTranslateMsg(Resources.TL_OK);
        }

        private void LabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int length = Math.Min(e.Link.Length, _label.Text.Length - e.Link.Start);

            try
            {
                Process.Start(_label.Text.Substring(e.Link.Start, length).Trim());
            }
            catch (Exception) { }
        }

        private void InitializeComponent()
        {
            _label = new PopUpLabel();
            _okButton = new Button();
            SuspendLayout();
            // 
            // _label
            // 
            // Left at the default top-left alignment, with no padding: Mono draws a LinkLabel's
            // text only there.
            _label.Dock = DockStyle.Fill;
            _label.LinkArea = new LinkArea(0, 0);
            _label.LinkClicked += LabelLinkClicked;
            // 
            // _okButton
            // 
            _okButton.Anchor = AnchorStyles.Bottom;
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Location = new Point(112, 88);
            _okButton.Size = new Size(75, 23);
            // 
            // PopUp
            // 
            AcceptButton = _okButton;
            CancelButton = _okButton;
            ClientSize = new Size(300, 120);
            Padding = new Padding(12, 12, 12, 36);
            Controls.Add(_label);
            Controls.Add(_okButton);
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
