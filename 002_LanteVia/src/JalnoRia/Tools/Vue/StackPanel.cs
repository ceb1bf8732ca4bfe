/*
 * Panel that stacks its visible children top to bottom through its own layout engine, stretching
 * each non-AutoSize child to the panel's width minus its side margins. AutoScroll defaults to
 * true, and when the stacked content runs past the panel's height, the widths are narrowed to
 * leave room for the vertical scroll bar.
 */
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing;
using System.ComponentModel;

namespace JalnoRia.Tools.Vue
{
    public class StackPanel : Panel
    {
        [DefaultValue(true)]
        public new bool AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        private class StackLayout : LayoutEngine
        {
            internal static readonly StackLayout Instance = new StackLayout();

            public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
            {
                StackPanel panel = container as StackPanel;
                if (panel == null)
                {
                    return false;
                }

                Rectangle area = panel.DisplayRectangle;
                Point location = area.Location;

                foreach (Control c in panel.Controls)
                {
                    if (c.Visible)
                    {
                        // Each child sits at its left and top margins from the running position.
                        // Example: with 3-pixel margins, a 20-pixel-high child starting at Y 0 is
                        // placed at Y 3, and the next child starts from Y 26 before its own top
                        // margin.
                        location.Offset(c.Margin.Left, c.Margin.Top);
                        c.Location = location;
                        if (!c.AutoSize)
                        {
                            c.Width = area.Width - c.Margin.Left - c.Margin.Right;
                        }

                        location.X = area.X;
                        location.Y += c.Height + c.Margin.Bottom;
                    }
                }

                // Only widths are redone on this pass, and positions keep their first-pass values.
                // Example: a 200-wide area with 3-pixel side margins gives 194, then 194 minus the
                // system scroll bar width.
                if (panel.AutoScroll && location.Y > area.Height)
                {
                    // adjust the size for the vertical scroll bar
                    area.Width -= SystemInformation.VerticalScrollBarWidth;
                    // layout again, since we now have a vertical scrollbar we need to
                    // adjust layout for width.
                    foreach (Control c in panel.Controls)
                    {
                        if (c.Visible && !c.AutoSize)
                        {
                            c.Width = area.Width - c.Margin.Left - c.Margin.Right;
                        }
                    }
                }

                // Returning false tells the parent it need not lay itself out again.
                return false;
            }
        }

        public override LayoutEngine LayoutEngine
        {
            get { return StackLayout.Instance; }
        }

        public StackPanel()
        {
            AutoScroll = true;
        }
    }
}
