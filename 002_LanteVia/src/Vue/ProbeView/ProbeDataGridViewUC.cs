/*
 * Mirrors the engine's probe list in a read-only grid and turns clicks into probe commands. Rows
 * are only appended here, so row i and the engine's indexed probe i are the same probe.
 * AssignProbesData overwrites every shown cell from Data.ProbeEngineWrapper. Blink and visibility
 * clicks go to InputWrapper for the clicked and selected probes.
 */
using IBRenderLib;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using LanteVia.EngineWrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LanteVia.Vue.ProbeView
{
    /// <summary>
    /// Grid of the engine's probes, one row per probe with the probe index in the row Tag.
    /// The probe window adds rows for new probes (PrepareXTreatedProbe) and refreshes every row
    /// (AssignProbesData). While new probes are being filled the colour cells are locked, until
    /// the engine reports the fill complete (UnlockFromExternal).
    /// </summary>
    public class ProbeDataGridViewUC : UserControl, IDLSUserControlFunc
    {
        private IContainer components = null;
        /// <summary>
        /// Set by PrepareXTreatedProbe and cleared only by UnlockFromExternal; while it is set,
        /// ViewCellClick opens no colour dialog.
        /// </summary>
        private bool _lockedFromExternal;
        private DataGridView _view;
        private DataGridViewTextBoxColumn _nameColumn;
        private ProbeColorColumn _colorColumn;
        private DataGridViewTextBoxColumn _positionColumn;
        private DataGridViewTextBoxColumn _luminanceColumn;
        private DataGridViewTextBoxColumn _luminanceStabilityColumn;
        private DataGridViewTextBoxColumn _illuminanceColumn;
        private DataGridViewTextBoxColumn _illuminanceStabilityColumn;
        private DataGridViewCheckBoxColumn _blinkColumn;
        private DataGridViewCheckBoxColumn _visibleColumn;

        public DataGridView View
        {
            get { return _view; }
        }

        public ProbeDataGridViewUC()
        {
            // The columns exist only after InitializeComponent, so their Tags are set inside the
            // same design-mode check.
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();

                _nameColumn.Tag = Resources.TL_ProbeName;
                _colorColumn.Tag = Resources.TL_ProbeColor;
                _positionColumn.Tag = Resources.TL_ScenePosition;
                _luminanceColumn.Tag = Resources.TL_Luminance;
                _luminanceStabilityColumn.Tag = Resources.TL_LuminanceStability;
                _illuminanceColumn.Tag = Resources.TL_Illuminance;
                _illuminanceStabilityColumn.Tag = Resources.TL_IlluminanceStability;
                _blinkColumn.Tag = Resources.TL_DoBlink;
                _visibleColumn.Tag = Resources.TL_Visible;
            }
        }

        public void SpecificTranslation()
        {
        }

        /// <summary>
        /// Number of probes that already have a row.
        /// </summary>
        public int GetNbProbeTreated()
        {
            // AllowUserToAddRows is false, so there is no new-row placeholder and Rows.Count is
            // exactly the number of probe rows.
            return _view.Rows.Count;
        }

        /// <summary>
        /// Adds one row for each of the nbProbe new probes and locks the colour edits.
        /// </summary>
        public void PrepareXTreatedProbe(int nbProbe)
        {
            // A zero or negative count adds nothing and leaves the lock unchanged.
            if (nbProbe > 0)
            {
                // New rows go after the existing ones, so each row index equals its probe index:
                // with 3 rows, adding 2 tags rows 3 and 4 with 3 and 4.
                int first = _view.Rows.Count;

                _view.Rows.Add(nbProbe);
                for (int i = first; i < _view.Rows.Count; i++)
                {
                    _view.Rows[i].Tag = i;
                }
                _lockedFromExternal = true;
            }
        }

        /// <summary>
        /// Refreshes the rows of the first nbProbe probes from the engine.
        /// </summary>
        public void AssignProbesData(int nbProbe)
        {
            MultiLanguageTool mt = MultiLanguageTool.GetInstance();
            // Capped at the row count, so probes without a row yet are skipped: nbProbe 5 with 3
            // rows refreshes rows 0 to 2.
            int count = Math.Min(nbProbe, _view.Rows.Count);

            for (int i = 0; i < count; i++)
            {
                IBProbe probe = Data.ProbeEngineWrapper.GetIndexedProbe(i);
                DataGridViewRow row = _view.Rows[i];
                IBVec3 position = probe.GetScenePosition();
                // The invariant culture keeps '.' as the decimal mark, apart from the "; "
                // separators: (1.5, -2, 0.25) shows "1.50; -2.00; 0.25".
                string scenePosition = position.x.ToString("0.00", CultureInfo.InvariantCulture) + "; "
                    + position.y.ToString("0.00", CultureInfo.InvariantCulture) + "; "
                    + position.z.ToString("0.00", CultureInfo.InvariantCulture);
                // The engine colour is 0..1 per channel, as ProbeColorCell sends it back.
                IBVec3 color = probe.GetProbeRepresentationColor();

                // The name comes from the index only, so row 2 reads as the translated probe word
                // followed by " 2".
                row.Cells[_nameColumn.Index].Value = mt.GetTranslateMsg(Resources.TL_Probe) + " " + i;
                row.Cells[_colorColumn.Index].Value = Color.FromArgb(ToByte(color.x), ToByte(color.y), ToByte(color.z));
                row.Cells[_positionColumn.Index].Value = scenePosition;
                // The measures are formatted in the current culture, unlike the position, so their
                // decimal mark follows the user's settings.
                row.Cells[_luminanceColumn.Index].Value = probe.GetLuminance().ToString("0.000");
                row.Cells[_luminanceStabilityColumn.Index].Value = probe.GetLuminanceStability().ToString("0.000");
                row.Cells[_illuminanceColumn.Index].Value = probe.GetIlluminance().ToString("0.000");
                row.Cells[_illuminanceStabilityColumn.Index].Value = probe.GetIlluminanceStability().ToString("0.000");
                row.Cells[_blinkColumn.Index].Value = probe.IsBlinking();
                row.Cells[_visibleColumn.Index].Value = probe.IsVisible();
            }
        }

        public void UnlockFromExternal()
        {
            _lockedFromExternal = false;
        }

        private static int ToByte(float channel)
        {
            // Channels are truncated, then clamped: 0.5 gives 127, 1.2 gives 255 and -0.1 gives 0.
            return Math.Max(0, Math.Min(255, (int)(channel * 255f)));
        }

        /// <summary>
        /// A click on a blink or visible box switches it for the clicked probe and every selected
        /// one; the boxes show the engine's state at the next refresh.
        /// </summary>
        private void ViewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && (e.ColumnIndex == _blinkColumn.Index || e.ColumnIndex == _visibleColumn.Index))
            {
                // The new value is the opposite of the shown one, and an empty cell counts as
                // unchecked, so it becomes true.
                bool value = !(_view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as bool? ?? false);
                // The clicked row comes first even if it is not selected, and selected rows follow
                // without duplicates: clicking row 4 while rows 1 and 4 are selected sends 4 then
                // 1.
                List<int> probeIndexList = new List<int> { (int)_view.Rows[e.RowIndex].Tag };
                foreach (DataGridViewRow row in _view.SelectedRows)
                {
                    if (!probeIndexList.Contains((int)row.Tag))
                        probeIndexList.Add((int)row.Tag);
                }

                // Every listed probe gets the same value, taken from the clicked row, even one
                // whose state was already the other way.
                if (e.ColumnIndex == _blinkColumn.Index)
                    InputWrapper.GetInstance().PushSwitchProbeBlink(probeIndexList, value);
                else
                    InputWrapper.GetInstance().PushSwitchProbeVisibility(probeIndexList, value);
            }
        }

        /// <summary>
        /// A click on a colour cell lets the user pick the probe's colour, sent to the engine.
        /// </summary>
        private void ViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header row; clicks there, or in columns other than the colour column,
            // are ignored.
            if (!_lockedFromExternal && e.RowIndex >= 0 && e.ColumnIndex == _colorColumn.Index)
            {
                ProbeColorCell cell = _view.Rows[e.RowIndex].Cells[e.ColumnIndex] as ProbeColorCell;

                using (ColorDialog colorDialog = new ColorDialog())
                {
                    // An empty cell leaves the dialog on its default colour.
                    if (cell.Value is Color)
                    {
                        colorDialog.Color = (Color)cell.Value;
                    }
                    // Cancelling the dialog leaves the cell and the probe unchanged.
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        cell.Value = colorDialog.Color;
                        // ForceColorUpdate runs after the picked colour is stored in Value, so it
                        // sees the new colour.
                        cell.ForceColorUpdate();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only with full-row multi-select, so SelectedRows supplies the extra
        /// probes for blink and visibility clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this._view = new DataGridView();
            this._nameColumn = new DataGridViewTextBoxColumn();
            this._colorColumn = new ProbeColorColumn();
            this._positionColumn = new DataGridViewTextBoxColumn();
            this._luminanceColumn = new DataGridViewTextBoxColumn();
            this._luminanceStabilityColumn = new DataGridViewTextBoxColumn();
            this._illuminanceColumn = new DataGridViewTextBoxColumn();
            this._illuminanceStabilityColumn = new DataGridViewTextBoxColumn();
            this._blinkColumn = new DataGridViewCheckBoxColumn();
            this._visibleColumn = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)(this._view)).BeginInit();
            this.SuspendLayout();
            // 
            // _view
            // 
            this._view.AllowUserToAddRows = false;
            this._view.AllowUserToDeleteRows = false;
            this._view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._view.Columns.AddRange(new DataGridViewColumn[] {
            this._nameColumn,
            this._colorColumn,
            this._positionColumn,
            this._luminanceColumn,
            this._luminanceStabilityColumn,
            this._illuminanceColumn,
            this._illuminanceStabilityColumn,
            this._blinkColumn,
            this._visibleColumn});
            this._view.Dock = DockStyle.Fill;
            this._view.Location = new Point(0, 0);
            this._view.MultiSelect = true;
            this._view.Name = "_view";
            this._view.ReadOnly = true;
            this._view.RowHeadersWidth = 10;
            this._view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._view.Size = new Size(1067, 232);
            this._view.TabIndex = 0;
            this._view.CellClick += new DataGridViewCellEventHandler(this.ViewCellClick);
            this._view.CellContentClick += new DataGridViewCellEventHandler(this.ViewCellContentClick);
            // 
            // _nameColumn
            // 
            this._nameColumn.HeaderText = "Probe name";
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.Width = 150;
            // 
            // _colorColumn
            // 
            this._colorColumn.HeaderText = "Probe color";
            this._colorColumn.Name = "_colorColumn";
            this._colorColumn.Width = 100;
            // 
            // _positionColumn
            // 
            this._positionColumn.HeaderText = "Scene position";
            this._positionColumn.Name = "_positionColumn";
            this._positionColumn.Width = 200;
            // 
            // _luminanceColumn
            // 
            this._luminanceColumn.HeaderText = "Luminance";
            this._luminanceColumn.Name = "_luminanceColumn";
            this._luminanceColumn.Width = 140;
            // 
            // _luminanceStabilityColumn
            // 
            this._luminanceStabilityColumn.HeaderText = "Luminance stability";
            this._luminanceStabilityColumn.Name = "_luminanceStabilityColumn";
            this._luminanceStabilityColumn.Width = 140;
            // 
            // _illuminanceColumn
            // 
            this._illuminanceColumn.HeaderText = "Illuminance";
            this._illuminanceColumn.Name = "_illuminanceColumn";
            this._illuminanceColumn.Width = 140;
            // 
            // _illuminanceStabilityColumn
            // 
            this._illuminanceStabilityColumn.HeaderText = "Illuminance stability";
            this._illuminanceStabilityColumn.Name = "_illuminanceStabilityColumn";
            this._illuminanceStabilityColumn.Width = 140;
            // 
            // _blinkColumn
            // 
            this._blinkColumn.HeaderText = "Do blinking";
            this._blinkColumn.Name = "_blinkColumn";
            this._blinkColumn.Width = 80;
            // 
            // _visibleColumn
            // 
            this._visibleColumn.HeaderText = "Visible";
            this._visibleColumn.Name = "_visibleColumn";
            this._visibleColumn.Width = 60;
            // 
            // ProbeDataGridViewUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._view);
            this.Name = "ProbeDataGridViewUC";
            this.Size = new Size(1067, 232);
            ((ISupportInitialize)(this._view)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
