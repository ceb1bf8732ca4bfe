using LanteVia.EngineWrapper;
using LanteVia.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Vue.ProbeView
{
    public class ColorColumn : DataGridViewColumn
    {
        public ColorColumn() : base(new ColorCell()) { }

        /// <summary>
        /// The setter only accepts null or a cell whose type ColorCell can be assigned to, so any
        /// template used can still hold the ColorCell behaviour.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null && !value.GetType().IsAssignableFrom(typeof(ColorCell)))
                {
                    throw new InvalidCastException("Must be a ColorCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    public class ColorCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Replaced with a new brush each time UpdateColorValue runs; earlier brushes are not
        /// disposed here.
        /// </summary>
        private SolidBrush _colorValue;

        /// <summary>
        ///     Solidbrush for painting, we do not set the Color because it may be modified by others before the value repaints itself
        /// </summary>
        public SolidBrush ColorValue { get { return this._colorValue; } }

        public ColorCell() { }

        public override Type ValueType
        {
            get
            {
                return typeof(Color);
            }
        }

        /// <summary>
        /// Throws if Value is null or not a Color, since the unboxing cast is unchecked.
        /// </summary>
        public void UpdateColorValue()
        {
            this._colorValue = new SolidBrush((Color)this.Value);
        }

        public void ForceColorUpdate()
        {
            InputWrapper input = InputWrapper.GetInstance();
            // Each channel is scaled from 0..255 to 0..1, e.g. R = 128 gives 128 / 255 ≈ 0.502.
            // The grid row index is used as the probe index.
            input.PushSwitchProbeChangeColor(RowIndex, (float)(((Color)this.Value).R / 255f), (float)(((Color)this.Value).G / 255f), (float)(((Color)this.Value).B / 255f));
            // Re-entering the cell with a mouse flag makes the grid handle it again after the
            // engine has been told about the new colour.
            this.OnEnter(this.RowIndex, true);
        }

        /// <summary>
        /// Override this method because we want to paint in the cell a colored rectangle with a text which display the rgb value.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, Object value, Object formattedValue, String errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // With formattedValue cleared, the base class paints background, border and selection
            // but no text, so the hex label drawn below is not drawn over.
            formattedValue = null;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Rectangle colorBoxRect = new Rectangle();
            RectangleF stringRect = new RectangleF();
            this.GetDisplayLayout(cellBounds, ref colorBoxRect, ref stringRect);
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background && value is Color)
            {
                // The brush and the label are both built from the value argument, so both come
                // from the painted row.
                Color cellValue = (Color)value;
                this._colorValue = new SolidBrush(cellValue);
                graphics.FillRectangle(this._colorValue, colorBoxRect);
                graphics.DrawRectangle(Pens.Black, colorBoxRect);
                graphics.DrawString(StringUtils.HexConverter(cellValue), cellStyle.Font, Brushes.Black, stringRect);
            }
        }

        /// <summary>
        /// Generate the position of the drawing base of the cellBound param
        /// </summary>
        public virtual void GetDisplayLayout(Rectangle CellRect, ref Rectangle colorBoxRect, ref RectangleF textBoxRect)
        {
            // The swatch is 25 px wide, inset by 2 px left and 1 px top, and 4 px shorter than the
            // cell. In a 100×22 cell at (0,0) it is (2,1,25,18) and the text box runs from x = 32
            // to x = 98, y = 3 to y = 19.
            colorBoxRect.X = CellRect.X + 2;
            colorBoxRect.Y = CellRect.Y + 1;
            colorBoxRect.Size = new Size(25, CellRect.Height - 4);
            textBoxRect = RectangleF.FromLTRB(colorBoxRect.X + colorBoxRect.Width + 5, colorBoxRect.Y + 2, CellRect.X + CellRect.Width - 2, colorBoxRect.Y + colorBoxRect.Height);
        }
    }
}
