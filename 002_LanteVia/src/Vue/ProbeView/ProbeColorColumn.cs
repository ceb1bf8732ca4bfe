/*
 * Paints a DataGridView cell holding a Color as a small swatch followed by the color's hex digits,
 * and can send the cell's color to the engine. ProbeColorColumn uses ProbeColorCell as its cell
 * template. Paint asks the base class to draw the background and border without text, then draws
 * the swatch and label into the areas that GetDisplayLayout computes from the cell bounds.
 */
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Vue.ProbeView
{
    class ProbeColorColumn : DataGridViewColumn
    {
        public ProbeColorColumn() : base(new ProbeColorCell()) { }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A null template is accepted. Any other template whose type is not one that
                // ProbeColorCell can be assigned to throws InvalidCastException, so the column
                // keeps a ProbeColorCell template.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(ProbeColorCell)))
                {
                    throw new InvalidCastException("Must be a ProbeColorCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    public class ProbeColorCell : DataGridViewTextBoxCell
    {

        public ProbeColorCell() { }

        public override Type ValueType
        {
            get
            {
                return typeof(Color);
            }
        }

        public void ForceColorUpdate()
        {
            InputWrapper input = InputWrapper.GetInstance();
            // The unboxing cast throws if Value is null or is not a Color.
            Color value = (Color)this.Value;
            // Each channel is scaled from 0–255 to 0–1, for example R=255 gives 1.0 and G=128
            // gives about 0.502. The row index is passed along with the channels.
            input.PushSwitchProbeChangeColor(RowIndex, (float)(value.R / 255f), (float)(value.G / 255f), (float)(value.B / 255f));
            // Runs the cell's enter handling for the same row, flagged as a mouse click.
            this.OnEnter(this.RowIndex, true);
        }

        /// <summary>
        /// Override this method because we want to paint in the cell a colored rectangle with a text which display the rgb value.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, Object value, Object formattedValue, String errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Clearing the formatted value stops the base class from drawing its own text, so only
            // the hex label drawn below appears.
            formattedValue = null;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Rectangle colorBoxRect = new Rectangle();
            RectangleF stringRect = new RectangleF();
            this.GetDisplayLayout(cellBounds, ref colorBoxRect, ref stringRect);
            // Nothing is drawn when the caller did not ask for the background part.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                SolidBrush cellBackground;
                if (value != null && value.GetType() == typeof(Color))
                {
                    cellBackground = new SolidBrush((Color)value);
                }
                else
                {
                    // A cell with no Color value, such as a new row, gets a swatch in the style's
                    // back color and no label.
                    cellBackground = new SolidBrush(cellStyle.BackColor);
                }
                graphics.FillRectangle(cellBackground, colorBoxRect);
                graphics.DrawRectangle(Pens.Black, colorBoxRect);
                if (value is Color)
                {
                    Color cellValue = (Color)value;
                    string tmpValue = cellValue.Name.ToString();
                    // For a color built from ARGB values, Name holds eight hex digits. Removing
                    // the first two drops the alpha, so FromArgb(255, 18, 52, 86) gives
                    // "ff123456", which becomes "123456".
                    tmpValue = tmpValue.Remove(0, 2);
                    graphics.DrawString(tmpValue, cellStyle.Font, Brushes.Black, stringRect);
                }
            }
        }

        /// <summary>
        /// Generate the position of the drawing base of the cellBound param
        /// </summary>
        public virtual void GetDisplayLayout(Rectangle CellRect, ref Rectangle colorBoxRect, ref RectangleF textBoxRect)
        {
            colorBoxRect.X = CellRect.X + 2;
            colorBoxRect.Y = CellRect.Y + 1;
            colorBoxRect.Size = new Size(25, CellRect.Height - 4);
            // Example: a cell at (0,0) that is 100 by 22 gives a box at (2,1) that is 25 by 18.
            // The text area runs left 32, top 3, right 98, bottom 19.
            textBoxRect = RectangleF.FromLTRB(colorBoxRect.X + colorBoxRect.Width + 5, colorBoxRect.Y + 2, CellRect.X + CellRect.Width - 2, colorBoxRect.Y + colorBoxRect.Height);
        }
    }
    
}
