/*
 * Stacks a toolbar, exposure, compass, field-of-view panel and rendering control, and exposes each
 * through a property for the owning form. PrepareSize sizes the rendering area from the stored
 * window dimensions, sets this control's height from its visible children, and turns off
 * scrolling.
 */
using System.Drawing;
using System.Windows.Forms;
using JalnoRia.Vue.RenderingViews;

namespace LanteVia.Vue.RenderingViews
{
    public partial class RenderingViewsUC : UserControl, LanteVia.Tools.IDLSUserControlFunc
    {
        public RenderingControl RenderingControl
        {
            get { return _renderingControl; }
            set { _renderingControl = value; }
        }

        public RenderingToolBar RenderingToolBar
        {
            get { return _renderingToolBar; }
            set { _renderingToolBar = value; }
        }

        public CompassUC CompassControl
        {
            get { return _compassUserControl; }
            set { _compassUserControl = value; }
        }

        public FieldOfViewUC FielfOfViewControl
        {
            get { return _fieldOfViewUC; }
            set { _fieldOfViewUC = value; }
        }

        public ExpositionConfiguratorUC ExpositionUC
        {
            get { return _expositionUserControl; }
            set { _expositionUserControl = value; }
        }

        public RenderingViewsUC()
        {
            // In design mode InitializeComponent is skipped, so every child field stays null.
            if (!LanteVia.Tools.ApplicationTool.IsInDesignMode()) // Following code do not works in design mode
            {
                InitializeComponent();
                _renderingToolBar.ParentViewUC = this;
            }
        }

        public void SpecificTranslation()
        {
        }

        /// <summary>
        /// Width is the larger of the stored width and Data.MinimumRenderingWidth. Height sums each
        /// visible child's height and vertical margin; for example, a toolbar of 24 with margins
        /// 3+3 and a rendering control of 400 with margin 0+3 give 433.
        /// </summary>
        public void PrepareSize()
        {
            int w = LanteVia.Data.DaoManipulator.GetGlobalDAO().GetWindowDAO().GetWidth();
            int h = LanteVia.Data.DaoManipulator.GetGlobalDAO().GetWindowDAO().GetHeight();
            int maxWidth = w > Data.MinimumRenderingWidth ? w : Data.MinimumRenderingWidth;
            int currentHeight = 0;
            _renderingControl.Size = new System.Drawing.Size(w, h);
            _renderingControl.RenderingPanel.Size = new System.Drawing.Size(w, h);

            // Counts direct children other than the stack panel; the stack panel's own children
            // are counted in the next loop.
            foreach (Control control in this.Controls)
            {
                if (control.Visible && control != _stackPanel)
                {
                    currentHeight += control.Height + control.Margin.Vertical;
                }
            }

            foreach (Control control in _stackPanel.Controls)
            {
                if (control.Visible && control != _stackPanel)
                {
                    currentHeight += control.Height + control.Margin.Vertical;
                }
            }

            this.Size = new Size(maxWidth, currentHeight);
            _compassUserControl.CompassTextBoxInitialisation();
            _stackPanel.AutoScroll = false;
            _stackPanel.VerticalScroll.Enabled = false;
            _stackPanel.VerticalScroll.Visible = false;
            // Requires the control to be hosted in a form, since ParentForm is used directly.
            this.ParentForm.AutoScroll = false;
            this.ParentForm.VerticalScroll.Enabled = false;
            this.ParentForm.VerticalScroll.Visible = false;
            this.AutoScroll = false;
            this.VerticalScroll.Enabled = false;
            this.VerticalScroll.Visible = false;
        }

        public void InitializeElements()
        {
        }
    }
}
