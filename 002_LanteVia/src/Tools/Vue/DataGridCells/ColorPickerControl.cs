using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Tools.Vue.DataGridCells
{
    /// <summary>
    /// Colour swatch showing its hexadecimal value. A click opens a ColorDialog; a picked colour
    /// becomes Color and raises ColorChanged. Setting Color from code raises nothing. It can also
    /// serve as the editing control of a DataGridView cell.
    /// </summary>
    public class ColorPickerControl : UserControl, IDataGridViewEditingControl
    {
        private Color _color = Color.White;
        private DataGridView _dataGridView;
        private int _rowIndex;
        private bool _valueChanged;

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                Invalidate();
            }
        }

        public ColorPickerControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Cursor = Cursors.Hand;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            using (ColorDialog colorDialog = new ColorDialog())
            {
                colorDialog.Color = _color;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    Color = colorDialog.Color;
                    _valueChanged = true;
                    if (_dataGridView != null)
                    {
                        _dataGridView.NotifyCurrentCellDirty(true);
                    }
                    ColorChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle box = new Rectangle(2, 2, Width - 5, Height - 5);
            // The text is black on light colours and white on dark ones.
            Color textColor = _color.GetBrightness() > 0.5f ? Color.Black : Color.White;

            using (SolidBrush brush = new SolidBrush(_color))
            {
                e.Graphics.FillRectangle(brush, box);
            }
            e.Graphics.DrawRectangle(Pens.Black, box);
            TextRenderer.DrawText(e.Graphics, StringUtils.HexConverter(_color), Font, box, textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        #region IDataGridViewEditingControl

        public DataGridView EditingControlDataGridView
        {
            get { return _dataGridView; }
            set { _dataGridView = value; }
        }

        /// <summary>
        /// Reads as the picked colour; setting a Color or another picker copies its colour.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get { return _color; }
            set
            {
                if (value is Color)
                    Color = (Color)value;
                else if (value is ColorPickerControl)
                    Color = ((ColorPickerControl)value).Color;
            }
        }

        public int EditingControlRowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        #endregion IDataGridViewEditingControl
    }
}
