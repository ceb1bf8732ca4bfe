/*
 * Builds a fixed-height, left-aligned label with the given back color and optional font, installs
 * it as the expander's header, and makes a click on it call the expander's Toggle. When both
 * images are given, the label first shows collapsedImage at its right edge and swaps its image
 * each time the expander raises StateChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalnoRia.Tools.Vue
{
    public static class ExpanderHelper
    {
        public static Label CreateLabelHeader(Expander expander, string text, Color backColor, Image collapsedImage = null, Image expandedImage = null,
            int height = 25, Font font = null)
        {
            Label headerLabel = new Label();
            headerLabel.Text = text;
            headerLabel.AutoSize = false;
            headerLabel.Height = height;
            if (font != null)
            {
                headerLabel.Font = font;
            }
            headerLabel.TextAlign = ContentAlignment.MiddleLeft;

            // Both images are required: with only one given, the label shows no image and no
            // StateChanged handler is attached.
            if (collapsedImage != null && expandedImage != null)
            {
                headerLabel.Image = collapsedImage;
                headerLabel.ImageAlign = ContentAlignment.MiddleRight;
            }

            headerLabel.BackColor = backColor;

            if (collapsedImage != null && expandedImage != null)
            {
                expander.StateChanged += (object sender, EventArgs e) =>
                {
                    headerLabel.Image = expander.Expanded ? collapsedImage : expandedImage;
                };
            }
            headerLabel.Click += (object sender, EventArgs e) =>
            {
                expander.Toggle();
            };
            expander.Header = headerLabel;
            return headerLabel;
        }
    }
}
