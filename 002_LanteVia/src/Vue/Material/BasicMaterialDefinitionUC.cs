/*
 * A user control for editing a basic material: its type (opaque, transparent or translucent), its
 * reflectance and transmittance factors, and its color, all kept in a MaterialUIDefinition.
 * InitializeFromMaterial builds that definition and copies its values into the controls. Each user
 * edit then goes through an event handler into the definition and ends with a call to the parent
 * callback. The shared _lockEvent flag silences the handlers while code writes to the controls
 * itself. SpecificTranslation must fill the combo box before a material is loaded, because setting
 * SelectedIndex on an empty ComboBox throws ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Tools.Vue;


namespace LanteVia.Vue.Material
{
    public partial class BasicMaterialDefinitionUC : UserControl, IDLSUserControlFunc
    {
        #region Public API

        /// <summary>
        /// Null until a material loads, and null again after a failed load or an out-of-range combo
        /// index.
        /// </summary>
        public MaterialUIDefinition UiMaterial => _uiMaterial;
        #endregion

        #region Private attributes

        MaterialUIDefinition _uiMaterial;

        /// <summary>
        /// Invoked after every change the control pushes into the model; it starts as NothingToDo
        /// so it can be called before AssignCallBack.
        /// </summary>
        ParentCallBackDelegate _parentCallBackDelegate;
        private NumericUpDown _transmittanceFactNUD;
        private NumericUpDown _reflectanceFactNUD;
        private Label label4;
        private Label label3;
        private ComboBox _materialTypeComboBox;

        private LanteVia.Tools.Vue.DataGridCells.ColorPickerControl _colorPicker;
        private Label label1;

        /// <summary>
        /// True while code itself sets control values, so the ValueChanged and SelectedIndexChanged
        /// handlers do not write those values back into the model.
        /// </summary>
        bool _lockEvent;
        #endregion

        #region Private APU
        void NothingToDo()
        {

        }
        #endregion


        public BasicMaterialDefinitionUC()
        {
            InitializeComponent();
            _uiMaterial = null;
            _parentCallBackDelegate = NothingToDo;
            _lockEvent = false;
        }

        #region IDLSStandardUserControlInterface

        /// <summary>
        /// The popup is made 50 pixels taller to leave room for the message; the title and button
        /// text are translated.
        /// </summary>
        public void ShowMaterialError(string error)
        {
            MultiLanguageTool mlTool = MultiLanguageTool.GetInstance();
            PopUp oPopup = new PopUp();
            oPopup.Height = oPopup.Height + 50;
            oPopup.Text = mlTool.GetTranslateMsg(Resources.TL_Close);
            oPopup.Label.Text = error;
            oPopup.OkButton.Text = mlTool.GetTranslateMsg(Resources.TL_OK);
            oPopup.ShowDialog();
        }
        /// <summary>
        /// Does not set _lockEvent itself, so callers hold the lock to keep the control writes
        /// below from firing the handlers.
        /// </summary>
        public void InitializeFromUiMat()
        {
            _uiMaterial.InitializeReflAndTransFromExistingValue();
            try
            {
                // The designer limits both boxes to 0..1, so a value such as 1.2 makes
                // NumericUpDown throw. The exception is logged as a warning and the old box values
                // stay, while color and type are still applied.
                _reflectanceFactNUD.Value = (decimal)_uiMaterial.Reflectance;
                _transmittanceFactNUD.Value = (decimal)_uiMaterial.Transmittance;
            }
            catch (Exception exc)
            {
                string errorMsg = exc.Message + exc.StackTrace;
                errorMsg += "\n\t material ui err";
                LoggerWrapper.PushLog(IBRenderLib.M_LOGTYPE.M_WARNING, errorMsg);
            }

            _colorPicker.Color = _uiMaterial.GetColor();
            // "glass" maps to index 1 and "trans" to index 2; any other type string shows as
            // opaque (index 0).
            switch (_uiMaterial.MaterialType)
            {
                case "glass":
                    _materialTypeComboBox.SelectedIndex = 1;
                    break;
                case "trans":
                    _materialTypeComboBox.SelectedIndex = 2;
                    break;
                default:
                    _materialTypeComboBox.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// The lock covers the whole load, so the callback fires only once, from
        /// DoSelectedIndexChange. On failure _uiMaterial is null, and the handlers then ignore
        /// edits.
        /// </summary>
        public void InitializeFromMaterial(Tools.Material mat)
        {
            _lockEvent = true;
            string error;
            _uiMaterial = MaterialUIDefinition.GenerateMaterialUi(mat, out error);

            if (_uiMaterial != null)
            {
                InitializeFromUiMat();

                DoSelectedIndexChange();
            }
            else
            {
                ShowMaterialError(error);
            }
            _lockEvent = false;
        }

        public void AssignCallBack(ParentCallBackDelegate parentDelegate)
        {
            _parentCallBackDelegate = parentDelegate;
        }
        #endregion

        #region Interface régulière

        /// <summary>
        /// Item order must match the indices used in DoMaterialChange, DoSelectedIndexChange and
        /// InitializeFromUiMat. Clear keeps a retranslation from duplicating items. Index 0 is
        /// selected under lock so no model change is made.
        /// </summary>
        void InitializeBasicDefinition()
        {
            MultiLanguageTool mlTool = MultiLanguageTool.GetInstance();
            _lockEvent = true;
            _materialTypeComboBox.Items.Clear();
            _materialTypeComboBox.Items.Add(new ComboBoxItem<string>(mlTool.GetTranslateMsg(Resources.TL_Opaque), "plastic",
                Resources.TL_Opaque));
            _materialTypeComboBox.Items.Add(new ComboBoxItem<string>(mlTool.GetTranslateMsg(Resources.TL_Transparent), "glass",
                Resources.TL_Transparent));
            _materialTypeComboBox.Items.Add(new ComboBoxItem<string>(mlTool.GetTranslateMsg(Resources.TL_Translucent), "trans",
                Resources.TL_Translucent));
            _materialTypeComboBox.SelectedIndex = 0;
            _lockEvent = false;
        }

        /// <summary>
        /// Resets the selection to opaque without touching _uiMaterial, so a loaded material needs
        /// InitializeFromMaterial again afterwards.
        /// </summary>
        public void SpecificTranslation()
        {
            InitializeBasicDefinition();
        }

        /// <summary>
        /// Index -1 (nothing selected) falls to default and drops the model.
        /// </summary>
        void DoMaterialChange()
        {
            switch (_materialTypeComboBox.SelectedIndex)
            {
                case 0:
                    _uiMaterial.ChangeMaterialType("plastic");
                    break;
                case 1:
                    _uiMaterial.ChangeMaterialType("glass");
                    break;
                case 2:
                    _uiMaterial.ChangeMaterialType("trans");
                    break;
                default:
                    _uiMaterial = null;
                    break;
            }
        }

        /// <summary>
        /// Opaque zeroes and disables transmittance, and transparent zeroes and disables
        /// reflectance. Translucent keeps both values but locks reflectance. Both callers hold the
        /// lock, so the zeroing does not reach ChangeMaterialValue.
        /// </summary>
        void DoSelectedIndexChange()
        {
            switch (_materialTypeComboBox.SelectedIndex)
            {
                case 0:
                    _transmittanceFactNUD.Value = 0;
                    _transmittanceFactNUD.Enabled = false;
                    _reflectanceFactNUD.Enabled = true;
                    break;
                case 1:
                    _reflectanceFactNUD.Value = 0;
                    _reflectanceFactNUD.Enabled = false;
                    _transmittanceFactNUD.Enabled = true;
                    break;
                case 2:
                    _transmittanceFactNUD.Enabled = true;
                    _reflectanceFactNUD.Enabled = false;
                    break;
                default:
                    _uiMaterial = null;
                    break;
            }

            _parentCallBackDelegate();
        }

        #endregion

        #region UI Event Methods

        /// <summary>
        /// Order matters: the model changes type first, its values are reloaded into the controls,
        /// then the enable rules are applied.
        /// </summary>
        private void _materialTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lockEvent == false && _uiMaterial != null)
            {
                _lockEvent = true;

                DoMaterialChange();
                InitializeFromUiMat();

                DoSelectedIndexChange();
                _lockEvent = false;
            }
        }

        /// <summary>
        /// For example, opaque with reflectance 0.5 passes transmittance 0 and reflectance 0.5 to
        /// the model.
        /// </summary>
        void ChangeMaterialValue()
        {
            if (_uiMaterial == null)
                return;
            double transmittanceFact = (double)_transmittanceFactNUD.Value;
            double reflectanceFact = (double)_reflectanceFactNUD.Value;
            _uiMaterial.GenerateValuesFromTransmittanceAndReflectance(transmittanceFact, reflectanceFact);
            _parentCallBackDelegate();
        }

        private void _transmittanceFactNUD_ValueChanged(object sender, EventArgs e)
        {
            if (_lockEvent == false)
            {
                ChangeMaterialValue();
            }
        }

        private void _reflectanceFactNUD_ValueChanged(object sender, EventArgs e)
        {
            if (_lockEvent == false)
            {
                ChangeMaterialValue();
            }
        }

        /// <summary>
        /// Components are scaled from 0..255 to 0..1, e.g. R = 128 gives about 0.502. The controls
        /// are then reloaded from the model so they show the values it now holds.
        /// </summary>
        private void _colorPicker_ColorChanged(object sender, EventArgs e)
        {
            if (_lockEvent == false && _uiMaterial != null)
            {
                _lockEvent = true;
                _uiMaterial.ApplyColor(_colorPicker.Color.R / 255.0, _colorPicker.Color.G / 255.0, _colorPicker.Color.B / 255.0);

                InitializeFromUiMat();

                _parentCallBackDelegate();
                _lockEvent = false;
            }
        }

        #endregion

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
