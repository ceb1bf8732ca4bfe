using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace LanteVia.Tools.Vue.DataGridCells
{
    /// <summary>
    /// Column header drawing a check box at its right end, after the header text. Clicking the box toggles
    /// Checked and raises OnCheckBoxClicked with the new state; clicks elsewhere act as usual.
    /// </summary>
    public class CustomDatagridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        private const int CHECKBOX_MARGIN = 4;

        private bool _checked;
        private Rectangle _checkBoxBounds;

        public event CheckBoxClickedHandler OnCheckBoxClicked;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (DataGridView != null && ColumnIndex >= 0)
                {
                    DataGridView.InvalidateCell(this);
                }
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            CheckBoxState state = _checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, state);
            Point location = new Point(cellBounds.Right - size.Width - CHECKBOX_MARGIN, cellBounds.Y + (cellBounds.Height - size.Height) / 2);

            // Kept relative to the cell, as the mouse events give their location.
            _checkBoxBounds = new Rectangle(location.X - cellBounds.X, location.Y - cellBounds.Y, size.Width, size.Height);
            CheckBoxRenderer.DrawCheckBox(graphics, location, state);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (_checkBoxBounds.Contains(e.Location))
            {
                Checked = !_checked;
                OnCheckBoxClicked?.Invoke(_checked);
            }
            else
            {
                base.OnMouseClick(e);
            }
        }
    }
}
