using System;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Tools.Vue.DataGridCells;
using LanteVia.Vue.Main;
using IBRenderLib;
using Newtonsoft.Json.Linq;
using CommonResources = LanteVia.Properties.Resources;

namespace LanteVia.Vue.PaletteView
{
    public partial class AddColorPaletteUC : UserControl, IDLSUserControlFunc
    {
        private ColorPickerControl _colorPicker;
        private NumericUpDown _energyValueNumUpDown;
        private Button _addColorButton;
        private Label _energyTypeLabel;
        private ToolTip _addColorPaletteToolTip;
        private GoalPalette _parentUc;

        public Label EnergyTypeLabel
        {
            get => _energyTypeLabel;
            set => _energyTypeLabel = value;
        }

        public GoalPalette ParentUC
        {
            get => _parentUc;
            set => _parentUc = value;
        }

        public AddColorPaletteUC()
        {
            _parentUc = null;
            InitializeComponent();
            InitializeToolTip();
        }

        private void InitializeToolTip()
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();

            _addColorPaletteToolTip.AutoPopDelay = 5000;
            _addColorPaletteToolTip.InitialDelay = 1000;
            _addColorPaletteToolTip.ReshowDelay = 500;
            _addColorPaletteToolTip.ShowAlways = true;
            _addColorPaletteToolTip.SetToolTip(_energyValueNumUpDown, mlt.GetTranslateMsg(CommonResources.TL_Energy_Palette_Information));
            _addColorPaletteToolTip.SetToolTip(_addColorButton, mlt.GetTranslateMsg(CommonResources.TL_Add_Color_Button));
        }

        public void SpecificTranslation()
        {
            InitializeToolTip();
        }

        private void AddColorButtonClick(object sender, EventArgs e)
        {
            _parentUc.AddNewColor(_energyValueNumUpDown.Value, _colorPicker.Color);
            _parentUc.ReorderPanel();
        }

        private void CheckKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                AddColorButtonClick(sender, e);
            }
        }
    }
}
