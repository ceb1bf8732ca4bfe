/*
 * Edits one goal's palette as a panel of PaletteElementUc rows, each pairing an energy value with
 * a color. The embedded add-color control calls AddNewColor, which reuses or creates a row, and
 * then ReorderPanel, which sorts the rows by energy. Rows remove themselves through PaletteData.
 * Apply hands the goal and all rows to PaletteWrapper.UpdateData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Main;
using IBRenderLib;
using Newtonsoft.Json.Linq;
using CommonResources = LanteVia.Properties.Resources;

namespace LanteVia.Vue.PaletteView
{
    public partial class GoalPalette : UserControl, IDLSUserControlFunc
    {
        private AddColorPaletteUC _addColorPaletteUC;
        private Panel _panelData;
        private Button _applyPaletteModificationButton;

        private int _goal; // On which goal the palette is applied.

        public int Goal
        {
            get => _goal;
            set => _goal = value;
        }

        public Panel PaletteData
        {
            get => _panelData;
            set => _panelData = value;
        }

        public AddColorPaletteUC AddColorPaletteUC
        {
            get => _addColorPaletteUC;
            set => _addColorPaletteUC = value;
        }

        public Button ApplyButton
        {
            get => _applyPaletteModificationButton;
            set => _applyPaletteModificationButton = value;
        }

        public GoalPalette()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the add-color control with
            // ParentUC null; otherwise that control's add handler has no palette to call.
            _addColorPaletteUC.ParentUC = this;
        }

        public void SpecificTranslation()
        {
        }

        public void ReorderPanel()
        {
            List<Control> orderedControlList = new List<Control>();

            // This is a selection sort. Each pass takes the smallest energy still in the panel,
            // adds it to the list and removes it, so remainingEnergy always equals the panel's
            // count. For example, energies 50, 10, 30 are taken as 10, then 30, then 50.
            for (int remainingEnergy = _panelData.Controls.Count; remainingEnergy > 0; remainingEnergy--)
            {
                // Setting all 96 integer bits with scale 0 gives decimal.MaxValue, so the first
                // row examined always becomes the current smallest.
                decimal smallestEnergyOccurrence = new decimal(-1, -1, -1, false, 0);
                int panelIndex = -1;
                int smallestEnergyOccurrenceIndex = -1;

                while (++panelIndex < remainingEnergy)
                {
                    if (!(_panelData.Controls[panelIndex] is PaletteElementUc element)) continue;
                    // The strict comparison keeps the earliest row when energies tie.
                    if (element.EnergyValueElement.Value >= smallestEnergyOccurrence)
                    {
                        continue;
                    }

                    smallestEnergyOccurrenceIndex = panelIndex;
                    smallestEnergyOccurrence = element.EnergyValueElement.Value;
                }

                orderedControlList.Add(_panelData.Controls[smallestEnergyOccurrenceIndex]);
                _panelData.Controls.RemoveAt(smallestEnergyOccurrenceIndex);

            }

            // The list is ascending, so reversing it orders the panel by descending energy from
            // index 0, for example 50, 30, 10.
            orderedControlList.Reverse();
            _panelData.Controls.Clear();
            _panelData.Controls.AddRange(orderedControlList.ToArray());
        }

        public void AddNewColor(decimal energyValue, Color color)
        {
            // A row that already holds this exact energy is reused, so adding a duplicate energy
            // recolors that row rather than adding a second one.
            PaletteElementUc newElement = GetAvailableEnergyElement(energyValue, color);

            newElement.Width = Width;
            newElement.Anchor = AnchorStyles.None;
            newElement.Dock = DockStyle.Top;
            newElement.ColorElement.Color = color;
            newElement.BackColor = color;
            newElement.EnergyValueElement.Value = energyValue;
            newElement.ParentGoalPalette = this;
        }

        private PaletteElementUc GetAvailableEnergyElement(decimal energyValue, Color color)
        {
            int index = _panelData.Controls.Count;
            PaletteElementUc foundElement = null;

            // The scan runs from the last index down, so the highest-index matching row wins.
            while (--index >= 0)
            {
                if ((!(_panelData.Controls[index] is PaletteElementUc element)) || element.EnergyValueElement.Value != energyValue) continue;
                foundElement = element;
                break;
            }

            if (foundElement == null)
            {
                foundElement = new PaletteElementUc();
                _panelData.Controls.Add(foundElement);
            }

            return foundElement;
        }

        private void ApplyPaletteModificationButtonClick(object sender, EventArgs e)
        {
            // The rows are sent in their current panel order together with _goal, which stays 0
            // until Goal is set.
            PaletteWrapper.UpdateData(_goal, _panelData.Controls);
        }
    }
}
