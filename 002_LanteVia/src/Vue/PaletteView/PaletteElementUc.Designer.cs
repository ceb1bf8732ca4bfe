using System;
using System.Windows.Forms;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Tools.Vue.DataGridCells;

namespace LanteVia.Vue.PaletteView
{
    public partial class PaletteElementUc: UserControl, IDLSUserControlFunc
    {
        private ColorPickerControl _colorPicker;
        private NumericUpDown _energyValueNumUpDown;
        private Button _removeElementButton;

        private GoalPalette _parentGoalPalette;

        public GoalPalette ParentGoalPalette
        {
            get => _parentGoalPalette;
            set => _parentGoalPalette = value;
        }

        public ColorPickerControl ColorElement
        {
            get => _colorPicker;
            set => _colorPicker = value;
        }

        public NumericUpDown EnergyValueElement
        {
            get => _energyValueNumUpDown;
            set => _energyValueNumUpDown = value;
        }

        public PaletteElementUc()
        {
            InitializeComponent();
        }

        public void SpecificTranslation()
        {
        }
        private void RemoveElementButtonClick(object sender, EventArgs e)
        {
            _parentGoalPalette.PaletteData.Controls.Remove(this);
        }
        
        private void ColorPickerColorChanged(object sender, EventArgs e)
        {
            BackColor = ColorElement.Color;
        }
    }
}
