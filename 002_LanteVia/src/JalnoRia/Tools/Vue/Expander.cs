using System;
using System.Windows.Forms;

namespace JalnoRia.Tools.Vue
{
    /// <summary>
    /// Collapsible container: the Header label stays at the top, and collapsing shrinks the
    /// control to the header and hides the other children. It starts expanded. StateChanged is
    /// raised after each change of Expanded.
    /// </summary>
    public class Expander : Control
    {
        private Label _header;
        private bool _expanded = true;
        private int _expandedHeight;

        public event EventHandler StateChanged;

        public Label Header
        {
            get { return _header; }
            set
            {
                if (_header != null)
                {
                    Controls.Remove(_header);
                }
                _header = value;
                if (_header != null)
                {
                    _header.Dock = DockStyle.Top;
                    Controls.Add(_header);
                    // Docked last-added first, so the header keeps the top edge.
                    Controls.SetChildIndex(_header, Controls.Count - 1);
                }
            }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value)
                    return;

                _expanded = value;
                if (!_expanded)
                {
                    _expandedHeight = Height;
                }
                foreach (Control control in Controls)
                {
                    if (control != _header)
                        control.Visible = _expanded;
                }
                Height = _expanded ? _expandedHeight : (_header != null ? _header.Height : 0);
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Toggle()
        {
            Expanded = !Expanded;
        }
    }
}
