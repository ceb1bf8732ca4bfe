using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Tools.Vue;
using LanteVia.Vue.ProbeView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace LanteVia.Vue.Main
{
    /// <summary>
    /// class AnalyserResultParameterUC.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public partial class AnalyserResultParameterUC : UserControl, IDLSUserControlFunc
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyserResultParameterUC"/> class.
        /// </summary>
        public AnalyserResultParameterUC()
        {
            // Everything is skipped in design mode, so the designer never builds the controls or
            // creates the parameter objects; at runtime both parameter objects exist before any
            // handler can run.
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();

                _currentParamter = new AnalyserParameter();
                _defaultParamter = new AnalyserParameter();
            }
        }

        #endregion Constructor

        #region Init

        /// <summary>
        /// Specifics the translation.
        /// </summary>
        public void SpecificTranslation()
        { 
            // Loading is triggered from the translation hook, so the grids stay empty until
            // SpecificTranslation is called.
            LoadDataFromFiles();
        }

        /// <summary>
        /// Loads the data from files.
        /// </summary>
        void LoadDataFromFiles()
        {
            // get parameter
            _currentParamter.LoadFile("parameter.js", "var");

            // get default parameter
            _defaultParamter.LoadFile("default-parameter.js", "const", "DEFAULT");

            // assign parameter and default parameter
            AssignUi();
        }

         

        #endregion Init

        #region Utils

        /// <summary>
        /// Convert string color to Color obj (ex rgb(0,0,0) to Color object).
        /// </summary>
        /// <param name="colorStr">The color string.</param>
        /// <returns>Color.</returns>
        Color ConvertJsColor(string colorStr)
        {
            // Red is the fallback colour whenever the string cannot be parsed, so a malformed
            // entry still shows up instead of throwing.
            Color ret = Color.Red;

            try
            {
                string[] rgb;
                // The input is expected to carry one leading quote before "rgb(". For
                // "'rgb(10,20,30)'", start is 4 and ')' is at index 13, so end is 9. Substring(5,
                // 8) then gives "10,20,30".
                int start = "rgb(".Length;
                int end = colorStr.IndexOf(')') - start;

                colorStr = colorStr.Substring(start + 1, end - 1);

                rgb = colorStr.Split(',');

                // Alpha is always forced to 255, so stored colours are fully opaque.
                ret = Color.FromArgb(255, int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
            }
            catch (Exception) { }

            return ret;
        }

        #endregion Utils

        #region Manage DGP LIMIT

        #region DataGridView

        /// <summary>
        /// Adds the element to DGV.
        /// </summary>
        /// <param name="dgv">The DGV.</param>
        /// <param name="row">The row.</param>
        /// <param name="refFloat">The reference float.</param>
        /// <param name="value">The value.</param>
        void AddElementToDGV(DataGridView dgv, DataGridViewRow row, float refFloat, KeyValuePair<string, string> value)
        {
            // Keys are stored with invariant-style dots ("0.55"), so they are parsed with en-US
            // and never with the user's culture.
            float modelKeyFloat = float.Parse(value.Key, CultureInfo.GetCultureInfo("en-US"));

            // Rows created by Rows.Add(count) already have cells. CreateCells only runs for a row
            // that has none.
            if (row.Cells.Count <= 0)
                row.CreateCells(dgv);

            // Only the row whose key equals the reference value is checked, which gives the
            // radio-button behaviour. The exact float comparison works because both sides come
            // from the same two-decimal text.
            if (modelKeyFloat == refFloat)
                row.Cells[0].Value = true;
            else
                row.Cells[0].Value = false;

            // The value cell holds the same "0.00" text used as the dictionary key. The
            // colour-edit handlers read it back to find the entry to modify.
            row.Cells[1].Value = modelKeyFloat.ToString("0.00", CultureInfo.GetCultureInfo("en-US"));
            ((ColorCell)row.Cells[2]).Value = ConvertJsColor(value.Value);
        }

        #endregion DataGridView

        #region Assignation

        /// <summary>
        /// Resets the DGP limit data grid view.
        /// </summary>
        void ResetDgpLimitDataGridView()
        {
            int count = _currentParamter.CDGPStepValueAndColor.Count;

            // The dictionary is rebuilt in key order so that ElementAt(i) below matches row i.
            // Keys are fixed "0.00" strings, so string order follows numeric order for values
            // between 0 and 1.
            _currentParamter.CDGPStepValueAndColor = _currentParamter.CDGPStepValueAndColor.OrderBy(obj => obj.Key).ToDictionary(obj => obj.Key, obj => obj.Value);

            _dgpLimitDataGridView.Rows.Clear();
            // The row count is taken before re-sorting. Re-sorting keeps the same number of
            // entries, so the rows and entries stay one to one.
            _dgpLimitDataGridView.Rows.Add(count);

            for (int i = 0; i < count; i++)
            {
                DataGridViewRow row = _dgpLimitDataGridView.Rows[i];
                KeyValuePair<string, string> data = _currentParamter.CDGPStepValueAndColor.ElementAt(i);
                AddElementToDGV(_dgpLimitDataGridView, row, _currentParamter.CDGPNOK, data);
            }
        }

        /// <summary>
        /// Resets the time limit data grid view.
        /// </summary>
        void ResetTimeLimitDataGridView()
        {
            int count = _currentParamter.CDGPTimeExceedValueAndColor.Count;

            _currentParamter.CDGPTimeExceedValueAndColor = _currentParamter.CDGPTimeExceedValueAndColor.OrderBy(obj => obj.Key).ToDictionary(obj => obj.Key, obj => obj.Value);

            _timeLimitDataGridView.Rows.Clear();
            _timeLimitDataGridView.Rows.Add(count);

            for (int i = 0; i < count; i++)
            {
                DataGridViewRow row = _timeLimitDataGridView.Rows[i];
                KeyValuePair<string, string> data = _currentParamter.CDGPTimeExceedValueAndColor.ElementAt(i);
                float modelKeyFloat = float.Parse(data.Key, CultureInfo.GetCultureInfo("en-US"));

                // The reference flag and colour are set from the raw fraction key. The text cell
                // is then overwritten with the percentage, for example a key of "0.07" is shown as
                // "7 %".
                AddElementToDGV(_timeLimitDataGridView, row, _currentParamter.CDGPEXCEED, data);

                row.Cells[1].Value = (modelKeyFloat * 100).ToString() + " %";
            }
        }

        /// <summary>
        /// Assigns the ui.
        /// </summary>
        void AssignUi()
        {
            _maxDgpValueTextBox.Text = _currentParamter.CDGPNOK.ToString("0.00", CultureInfo.GetCultureInfo("en-US"));
            // These are only the starting values offered for the next entry to add (0.55 and 7 %).
            // They are not read from the parameter files.
            _dgpValueToAddNumUpDown.Value = new decimal(0.55);
            ResetDgpLimitDataGridView();

            // The exceed value is held as a fraction and shown as a percentage, for example 0.07
            // is shown as "7 %".
            _timeLimitValue.Text = (_currentParamter.CDGPEXCEED * 100).ToString() + " %";
            _timePercentNumUpDown.Value = new decimal(7);
            ResetTimeLimitDataGridView();
        }

        #endregion Assignation

        #region Manage New value for dgvs

        /// <summary>
        /// Alerts the value already exist.
        /// </summary>
        void AlertValueAlreadyExist()
        {
            MultiLanguageTool multiLanguage = MultiLanguageTool.GetInstance();
            PopUp popUp = new PopUp();
            string message = multiLanguage.GetTranslateMsg(Resources.TL_Value_already_exist);

            popUp.Text = multiLanguage.GetTranslateMsg(Resources.TL_Close);
            popUp.Label.Text = message;
            popUp.OkButton.Text = multiLanguage.GetTranslateMsg(Resources.TL_OK);

            popUp.ShowDialog();
        }

        /// <summary>
        /// Handles the Click event of the _addDgpColorButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void _addDgpColorButton_Click(object sender, EventArgs e)
        {
            string dgpValue = _dgpValueToAddNumUpDown.Value.ToString("0.00", CultureInfo.GetCultureInfo("en-US"));
            // The colour is stored in the script form with quotes, for example
            // "'rgb(255,127,80)'". ConvertJsColor expects exactly this leading quote.
            string dgpColorValue = "'rgb(" + _dgpColorPickup.Color.R.ToString() + "," + _dgpColorPickup.Color.G.ToString() + "," + _dgpColorPickup.Color.B.ToString() + ")'";

            // TryAddDgp returning false means the key already exists. The grid is rebuilt only on
            // success, so a duplicate leaves it unchanged.
            if (_currentParamter.TryAddDgp(dgpValue, dgpColorValue))
                ResetDgpLimitDataGridView();
            else
                AlertValueAlreadyExist();
        }

        /// <summary>
        /// Handles the Click event of the _addTimeValueButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void _addTimeValueButton_Click(object sender, EventArgs e)
        {
            // The percent box gives whole percents, which are stored as a fraction: 7 becomes 0.07
            // and is formatted "0.07", the same format as the DGP keys.
            float timeValuePercent = ((float)_timePercentNumUpDown.Value * .01f);
            string timeValue = timeValuePercent.ToString("0.00", CultureInfo.GetCultureInfo("en-US"));
            string timeColorValue = "'rgb(" + _timeColorPicker.Color.R.ToString() + "," + _timeColorPicker.Color.G.ToString() + "," + _timeColorPicker.Color.B.ToString() + ")'";

            if (_currentParamter.TryAddTime(timeValue, timeColorValue))
                ResetTimeLimitDataGridView();
            else
                AlertValueAlreadyExist();
        }

        #endregion Manage New value for dgvs

        #region Delete DGV Row

        /// <summary>
        /// Alerts the try to minimum.
        /// </summary>
        void AlertTryingToDeleteTooMuch()
        {
            MultiLanguageTool multiLanguage = MultiLanguageTool.GetInstance();
            PopUp popUp = new PopUp();
            string message = multiLanguage.GetTranslateMsg(Resources.TL_ANALYSER_LIMIT_NB_ELEMENT);

            popUp.Text = multiLanguage.GetTranslateMsg(Resources.TL_Close);
            popUp.Label.Text = message;
            popUp.OkButton.Text = multiLanguage.GetTranslateMsg(Resources.TL_OK);

            popUp.ShowDialog();
        }

        /// <summary>
        /// Tries the delete DGV row.
        /// </summary>
        /// <param name="dgv">The DGV.</param>
        /// <param name="removeEntry">Removes the parameter entry of the value shown in the row.</param>
        /// <param name="radioButtonChanged">Takes the checked row's value as the reference.</param>
        void TryDeleteDGVRow(DataGridView dgv, Action<string> removeEntry, Func<bool> radioButtonChanged)
        {
            // A delete is only allowed while more than two rows exist, so each list always keeps
            // at least two entries.
            if (dgv.Rows.Count > 2)
            {
                bool toSetDefaultPos = false;

                if (dgv.CurrentRow != null)
                {
                    // This is read before removal because the row, and its checked state, is gone
                    // afterwards.
                    if ((bool)dgv.CurrentRow.Cells[0].Value)
                        toSetDefaultPos = true;

                    removeEntry(dgv.CurrentRow.Cells[1].Value.ToString());
                    dgv.Rows.Remove(dgv.CurrentRow);

                    // If the reference row was deleted, the first remaining row becomes the
                    // reference so that one row always stays checked.
                    if (toSetDefaultPos)
                    {
                        (dgv.Rows[0].Cells[0].Value) = true;
                        dgv.CurrentCell = dgv.Rows[0].Cells[0];
                        radioButtonChanged();
                    }
                }
            }
            else
                AlertTryingToDeleteTooMuch();
        }

        /// <summary>
        /// Handles the KeyUp event of the _timeLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        void _timeLimitDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            // The row shows the fraction key as a percentage, e.g. "7 %" for "0.07".
            if (e.KeyCode == Keys.Delete)
                TryDeleteDGVRow(_timeLimitDataGridView, value => _currentParamter.TryDeleteTime(value.Replace(" %", "")), TimeRadioButtonChanged);
        }

        /// <summary>
        /// Handles the KeyUp event of the _dgpLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        void _dgpLimitDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                TryDeleteDGVRow(_dgpLimitDataGridView, value => _currentParamter.CDGPStepValueAndColor.Remove(value), DgpRadioButtonChanged);
        }

        #endregion Delete DGV Row

        #region RadioButton

        /// <summary>
        /// Generics the radio button changed.
        /// </summary>
        /// <param name="dgv">The DGV.</param>
        /// <param name="colIdx">Index of the col.</param>
        /// <param name="cstIdx">Index of the CST.</param>
        /// <param name="value">The value.</param>
        void GenericRadioButtonChanged(DataGridView dgv, int colIdx, int cstIdx, out float value)
        {
            string strValue;

            // -1 signals "no selection". Callers ignore negative results, so valid values must be
            // zero or more.
            value = -1;

            if (dgv.CurrentCell.ColumnIndex == colIdx)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Every other row is unchecked, so at most one radio stays set per grid.
                    if (row.Index != dgv.CurrentCell.RowIndex)
                        row.Cells[colIdx].Value = false;
                    else
                    {
                        strValue = row.Cells[cstIdx].Value.ToString();
                        // The " %" suffix is stripped so the time grid's display text can be
                        // parsed like a plain number.
                        strValue = strValue.Replace(" %", "");

                        value = float.Parse(strValue.ToString(), CultureInfo.GetCultureInfo("en-US"));
                    }
                }
            }
        }

        /// <summary>
        /// dgps the radio button changed.
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        bool DgpRadioButtonChanged()
        {
            float value = -1;

            GenericRadioButtonChanged(_dgpLimitDataGridView, _dgpLimitCheckBoxColumn.Index, _dgpValueColumn.Index, out value);

            // The reference value is updated only when the current cell is in the radio column.
            if (value >= 0)
                _currentParamter.CDGPNOK = value;

            return true;
        }

        /// <summary>
        /// Radios button changed.
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        bool TimeRadioButtonChanged()
        {
            float value = -1;

            GenericRadioButtonChanged(_timeLimitDataGridView, _timeLimitCheckBoxColumn.Index, _timeValueColumn.Index, out value);

            if (value >= 0)
                _currentParamter.CDGPEXCEED = value / 100;

            return true;
        }

        /// <summary>
        /// Handles the CurrentCellDirtyStateChanged event of the _dgpLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void _dgpLimitDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DgpRadioButtonChanged();
        }

        void RadioCellClick(DataGridViewCellEventArgs e, DataGridView dgv, int colIdx, Func<bool> radioButtonChanged)
        {
            // RowIndex is -1 for header clicks, and those are ignored.
            if (e.ColumnIndex == colIdx && e.RowIndex >= 0)
            {
                ((DataGridViewCheckBoxCell)dgv.Rows[e.RowIndex].Cells[colIdx]).Value = true;
                radioButtonChanged.Invoke();
            }
        }

        #endregion RadioButton

        #region Colors

        bool ColorCellClick(DataGridViewCellEventArgs e, DataGridView dgv, int colIdx)
        {
            bool changes = false;

            if (e.ColumnIndex == colIdx && e.RowIndex >= 0)
            {
                ColorDialog colorDialog = new ColorDialog();

                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    ColorCell cell = dgv.Rows[e.RowIndex].Cells[colIdx] as ColorCell;

                    // Value, UpdateColorValue and ForceColorUpdate are all called so the cell's
                    // stored colour and its painting both reflect the new pick.
                    cell.Value = colorDialog.Color;
                    cell.UpdateColorValue();
                    cell.ForceColorUpdate();
                    // The edit is committed and the current cell is cleared so the grid does not
                    // keep the colour cell in edit state. The row stays selected for feedback.
                    dgv.EndEdit();
                    dgv.CurrentCell = null;
                    dgv.Rows[e.RowIndex].Selected = true;
                    changes = true;
                }
            }

            return changes;
        }

        /// <summary>
        /// Handles the CellClick event of the _dgpLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        void _dgpLimitDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RadioCellClick(e, _dgpLimitDataGridView, _dgpLimitCheckBoxColumn.Index, DgpRadioButtonChanged);

            if (ColorCellClick(e, _dgpLimitDataGridView, _dgpColorColumn.Index))
            {
                ColorCell cell = _dgpLimitDataGridView.Rows[e.RowIndex].Cells[_dgpColorColumn.Index] as ColorCell;
                // The colour is saved in the same quoted rgb form used when entries are added.
                string newValue = "'" + StringUtils.RGBConverter(cell.ColorValue.Color) + "'";
                // This key is the "0.00" text written by AddElementToDGV, so it matches the
                // dictionary key.
                string key = _dgpLimitDataGridView.Rows[e.RowIndex].Cells[_dgpValueColumn.Index].Value.ToString();

                _currentParamter.TryModifyDgp(key, newValue);
            }
        }

        /// <summary>
        /// Handles the CellClick event of the _timeLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        void _timeLimitDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RadioCellClick(e, _timeLimitDataGridView, _timeLimitCheckBoxColumn.Index, TimeRadioButtonChanged);

            if (ColorCellClick(e, _timeLimitDataGridView, _timeColorColumn.Index))
            {
                ColorCell cell = _timeLimitDataGridView.Rows[e.RowIndex].Cells[_timeColorColumn.Index] as ColorCell;
                string newValue = "'" + StringUtils.RGBConverter(cell.ColorValue.Color) + "'";
                string key = _timeLimitDataGridView.Rows[e.RowIndex].Cells[_timeValueColumn.Index].Value.ToString();
                // The time grid shows percentages, so the suffix is removed before the text is
                // used as a key.
                key = key.Replace(" %", "");
                _currentParamter.TryModifyTime(key, newValue);
            }
        }

        #endregion Colors

        /// <summary>
        /// DGVs the paging for radio button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewCellPaintingEventArgs"/> instance containing the event data.</param>
        /// <param name="colIdx">Index of the col.</param>
        void CheckboxRadioCellPainting(object sender, DataGridViewCellPaintingEventArgs e, int colIdx)
        {
            if (e.ColumnIndex == colIdx && e.RowIndex >= 0)
            {
                // The background is painted first because the default cell content is suppressed
                // by e.Handled below.
                e.PaintBackground(e.ClipBounds, true);

                Rectangle btnRect = new Rectangle();
                ButtonState btnState;

                // A fixed 14×14 radio glyph is centred in the cell. In a 100×22 cell it lands at
                // X+43, Y+4.
                btnRect.Width = 14;
                btnRect.Height = 14;
                btnRect.X = e.CellBounds.X + (e.CellBounds.Width - btnRect.Width) / 2;
                btnRect.Y = e.CellBounds.Y + (e.CellBounds.Height - btnRect.Height) / 2;

                // DBNull is treated as unchecked so rows without a value still paint.
                if (e.Value == DBNull.Value || !(bool)e.Value)
                    btnState = ButtonState.Normal;
                else
                    btnState = ButtonState.Checked;

                ControlPaint.DrawRadioButton(e.Graphics, btnRect, btnState);
                // Only the focus rectangle is painted on top, so keyboard focus stays visible.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Focus);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the CellPainting event of the _dgpLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellPaintingEventArgs"/> instance containing the event data.</param>
        private void _dgpLimitDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            CheckboxRadioCellPainting(sender, e, _dgpLimitCheckBoxColumn.Index);
        }

        /// <summary>
        /// Handles the CellPainting event of the _timeLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellPaintingEventArgs"/> instance containing the event data.</param>
        private void _timeLimitDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            CheckboxRadioCellPainting(sender, e, _timeLimitCheckBoxColumn.Index);
        }

        /// <summary>
        /// Handles the CurrentCellDirtyStateChanged event of the _timeLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _timeLimitDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            TimeRadioButtonChanged();
        }

        #endregion Manage DGP LIMIT

        #region AnalyserParameter

        private AnalyserParameter _currentParamter;

        private AnalyserParameter _defaultParamter;

        #endregion AnalyserParameter

        #region TimeLimt

        /// <summary>
        /// Handles the CellValueChanged event of the _dgpLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void _dgpLimitDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Cells[1] is the value column of the row that was checked. The null check covers rows
            // still being filled while the grid is rebuilt.
            if (e.ColumnIndex == _dgpLimitCheckBoxColumn.Index && (bool)_dgpLimitDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value && _dgpLimitDataGridView.Rows[e.RowIndex].Cells[1].Value != null)
                _maxDgpValueTextBox.Text = _dgpLimitDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
        }

        /// <summary>
        /// Handles the CellValueChanged event of the _timeLimitDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void _timeLimitDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == _timeLimitCheckBoxColumn.Index && (bool)_timeLimitDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value && _timeLimitDataGridView.Rows[e.RowIndex].Cells[1].Value != null)
                _timeLimitValue.Text = _timeLimitDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
        }

        #endregion TimeLimt

        /// <summary>
        /// Handles the Click event of the _resetParametersButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _resetParametersButton_Click(object sender, EventArgs e)
        {
            // The defaults loaded at start are copied into the current parameters. The default
            // file itself is not changed.
            _currentParamter.CopyDataFrom(_defaultParamter);

            // The whole UI is rebuilt from the copied values, including the two "to add" inputs.
            AssignUi();
        }

        /// <summary>
        /// Handles the Click event of the _saveButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _saveButton_Click(object sender, EventArgs e)
        {
            // The form closes right after saving, so there is no further editing in this panel
            // once Save is pressed.
            _currentParamter.Save();
            ParentForm.Close();
        }
    }
}
