using System;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Main;
using LanteVia.Vue.RenderingViews;
using IBRenderLib;
using Newtonsoft.Json.Linq;
using CommonResources = LanteVia.Properties.Resources;

namespace LanteVia.Vue.PaletteView
{
    public partial class PaletteForm : CALROREXForm
    {
        private MainView _parent;
        private PaletteUC _paletteUC;

        public PaletteForm(MainView parent)
        {
            InitializeComponent();
            Icon = CommonResources.soft_icon;
            _parent = parent;
            Data.PaletteForm = this;
        }

        
        protected override void OnShown(EventArgs e)
        {
            _paletteUC.PrepareData();
            SelectForm(null, null);
            base.OnShown(e);
        }

        private void FormClose(object sender, EventArgs e)
        {
            Data.PaletteForm = null;
        }

        public void SelectCorrectTab()
        {
            if (RenderingViewForm.LastOpenForm == null) return;
            switch (RenderingViewForm.LastOpenForm.ActualRenderingType())
            {
                case M_RENDERING_GOAL.M_RENDERING_ALL_TECH:
                case M_RENDERING_GOAL.M_RENDERING_RADIANCE_TRANSFORMATION:
                case M_RENDERING_GOAL.M_RENDERING_HEATMAP_ALL_TECH:
                case M_RENDERING_GOAL.M_RENDERING_HEATMAP_TRANSFORMATION:
                    SelectCorrectTab(M_RENDERING_GOAL.M_RENDERING_RADIANCE_TRANSFORMATION);
                    break;

                case M_RENDERING_GOAL.M_RENDERING_COMPARISON:
                case M_RENDERING_GOAL.M_RENDERING_CONSUMPTION:
                    SelectCorrectTab(M_RENDERING_GOAL.M_RENDERING_CONSUMPTION);
                    break;
            }
        }

        public void SelectCorrectTab(M_RENDERING_GOAL goal)
        {
            switch (goal)
            {
                case M_RENDERING_GOAL.M_RENDERING_RADIANCE_TRANSFORMATION:
                    _paletteUC.AllTechPaletteTabControl.SelectedIndex = 0;
                    break;
                case M_RENDERING_GOAL.M_RENDERING_CONSUMPTION:
                    _paletteUC.AllTechPaletteTabControl.SelectedIndex = 1;
                    break;
            }
        }

        public M_RENDERING_GOAL GetOpenTabTarget()
        {
            return _paletteUC.AllTechPaletteTabControl.SelectedIndex == 0 ? M_RENDERING_GOAL.M_RENDERING_RADIANCE_TRANSFORMATION : M_RENDERING_GOAL.M_RENDERING_CONSUMPTION;
        }

        private void SelectForm(object sender, EventArgs e)
        {
            SelectCorrectTab();
        }

        public void PrepareData()
        {
            _paletteUC.PrepareData();
            SelectCorrectTab();
        }

        public void ComputePalette(M_RENDERING_GOAL goal = (M_RENDERING_GOAL)(-1))
        {
            BaseDataRepresentation bData = BaseDataRepresentation.GetInstance();
            _paletteUC.ComputePalette(M_RENDERING_GOAL.M_PALETTE_GOAL_MANUAL);
            if (goal != (M_RENDERING_GOAL)(-1))
            {
                SelectCorrectTab(goal);
            }

            // Assign a path if none exist for this new palette.
            // Path will be empty only for a new file:
            if (bData.PaletteFileName() != "palette-auto") return;
            double ts = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            string name = "Generated-" + ts.ToString("0");
            string newFilePalettePath;
            if (bData.PaletteDirectoryPath() == "")
            {
                newFilePalettePath = "./" + name + ".dlsc";
            }
            else
            {
                newFilePalettePath = bData.PaletteDirectoryPath();
                if (!bData.PaletteDirectoryPath().EndsWith("/"))
                {
                    newFilePalettePath += "/";
                }

                newFilePalettePath += name + ".dlsc";
            }

            bData.PaletteFilePath(newFilePalettePath);
            // Update Information:
            foreach (RenderingViewForm form in Data.RenderingViewFormList)
            {
                form.ChangeInformativePaletteName(name);
            }

            Data.MainForm.SaveProject();
        }
    }
}
