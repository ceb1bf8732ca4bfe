using LanteVia.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Vue.Generic
{
    /// <summary>
    /// Button opening a context menu under itself. Derived controls fill _moreContextMenuStrip in
    /// InitialiseMoreMenuStrip and may update it in BeforeShowingMenuStrip, called on each click
    /// just before the menu shows.
    /// </summary>
    public class MoreButton : UserControl, IDLSUserControlFunc
    {
        protected Control _moreButtonStrip;
        protected ContextMenuStrip _moreContextMenuStrip;

        public MoreButton()
        {
            Button button = new Button();

            _moreContextMenuStrip = new ContextMenuStrip();

            // The button fills the control and shows the control's background image.
            button.Dock = DockStyle.Fill;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.Name = "_moreButtonStrip";
            button.Click += MoreButtonStripClick;
            _moreButtonStrip = button;

            Controls.Add(_moreButtonStrip);
        }

        public virtual void SpecificTranslation()
        {
        }

        public virtual void InitialiseMoreMenuStrip(object parentView)
        {
        }

        protected virtual void MoreButtonStripClick(object sender, EventArgs e)
        {
            BeforeShowingMenuStrip(sender, e);
            _moreContextMenuStrip.Show(_moreButtonStrip, new Point(0, _moreButtonStrip.Height));
        }

        protected virtual void BeforeShowingMenuStrip(object sender, EventArgs e)
        {
        }

        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            base.OnBackgroundImageChanged(e);
            _moreButtonStrip.BackgroundImage = BackgroundImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _moreContextMenuStrip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
