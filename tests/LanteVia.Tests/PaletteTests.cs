/*
 * Drives the Palette window of the running program through its controls and checks what each
 * action leaves in the tabs, the engine's colour maps, the view toolbars and the files on disk.
 * Every test first writes a project and, where given, its palette file into a fresh temporary
 * folder, opens it through the main form and waits for both view windows. The window is then
 * opened from its menu item, and its controls are reached by Name. Reads and clicks go through Ui
 * on the UI thread; actions that may open a modal window go through UiLater, inside a
 * DialogAnswerer that answers it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.Tools.Vue.DataGridCells;
using LanteVia.Vue.Export;
using LanteVia.Vue.PaletteView;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>Windows ▸ Palette: one tab per goal with colours; edit, apply, save, save as, load, auto-compute.</summary>
    [Collection("Program")]
    public class PaletteTests
    {
        private const string Luminance = "{ \"Goal\": 1, \"ColorMap\": [ { \"Energy\": 0, \"Color\": { \"x\": 0, \"y\": 0, \"z\": 255 } }, { \"Energy\": 500, \"Color\": { \"x\": 255, \"y\": 0, \"z\": 0 } } ] }";
        private const string Illuminance = "{ \"Goal\": 2, \"ColorMap\": [ { \"Energy\": 40, \"Color\": { \"x\": 9, \"y\": 9, \"z\": 9 } } ] }";

        /// <summary>
        /// Wraps the given goal palettes, such as Luminance and Illuminance, in the palette file's
        /// outer objects, so each one becomes one entry of EnergyPalettes.
        /// </summary>
        private static string PaletteFile(params string[] palettes) { return "{ \"PaletteDAO\": { \"EnergyPalettes\": [ " + string.Join(", ", palettes) + " ] } }"; }

        // Two views (Entrance: perspective, luminance; Desk: fisheye, illuminance), Munich sky, and the palette file named.
        private static string ProjectJson(string palettePath)
        {
            // Builds one view's JSON from its name, goal number and camera number; every other
            // field is the same for both views.
            Func<string, int, int, string> view = (name, goal, camera) => "{ \"Name\": \"" + name + "\", \"Goal\": " + goal + ", \"CameraType\": " + camera
                + ", \"ToneMapping\": 3, \"Exposure\": 0, \"Position\": { \"x\": 0, \"y\": -5, \"z\": 1.6 }, \"Target\": { \"x\": 0, \"y\": 0, \"z\": 1.6 },"
                + " \"Up\": { \"x\": 0, \"y\": 0, \"z\": 1 }, \"FovX\": 60, \"FovY\": 45, \"Compass\": 0 }";
            // The same two views fill both Views and SavedViews.
            string views = view("Entrance", 1, 0) + ", " + view("Desk", 2, 2);
            return "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"Example\", \"ModelPath\": \"model/scene.rif\", \"SkyBoxPath\": \"\","
                + " \"Sky\": \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", \"Views\": [ " + views + " ], \"SavedViews\": [ " + views + " ], \"Probes\": [] },"
                + " \"WindowDAO\": { \"Width\": 640, \"Height\": 480, \"ColorResolution\": 4 }, \"HardwareDAO\": { \"PalettePath\": \"" + palettePath + "\" } } }";
        }

        // The project in a fresh folder, its palette in lum.dlsc (none if null), opened as the user opens it.
        private static string OpenProject(string palette)
        {
            // A random folder name keeps each test's project and palette files apart from those of
            // earlier tests and runs.
            string folder = Path.Combine(Path.GetTempPath(), "lv-palette-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string project = Path.Combine(folder, "p.dlsp");
            if (palette != null)
                File.WriteAllText(Path.Combine(folder, "lum.dlsc"), palette);
            // With no palette the project's PalettePath is empty, which is the case the last test
            // opens.
            File.WriteAllText(project, ProjectJson(palette != null ? "lum.dlsc" : ""));
            Start();
            using (new DialogAnswerer(DialogResult.Yes))   // "close the last view?" when the project open before had one view
            {
                // UiLater, because loading may raise the modal question that the answerer above
                // closes; a blocking Ui call would wait on it.
                UiLater(() => Data.MainForm.TryLoadDlsp(project));
                // Loading counts as done only once both views (Entrance and Desk) have a visible
                // window.
                Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 2 && Data.RenderingViewFormList.All(f => f.Visible)));
            }
            return project;
        }

        private static PaletteUC OpenPaletteWindow()
        {
            UiLater(() => MenuItem("_paletteToolStripMenuItem").PerformClick());
            Assert.True(WaitFor(() => Data.PaletteForm != null && Data.PaletteForm.Visible));
            // The palette form's first control is taken to be the PaletteUC that the tests drive.
            return Ui(() => (PaletteUC)Data.PaletteForm.Controls[0]);
        }

        /// <summary>
        /// Searches all descendants for the Name and takes the first match, so an unknown name
        /// throws rather than returning null.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }

        // Each tab as "Name: energy=colour ...", in the order the panel shows them (top first).
        private static string[] Tabs(PaletteUC uc)
        {
            // Reverse puts each tab's element controls in the panel's top-first order. For the
            // Luminance palette file this gives "Luminance: 0=#0000FF 500=#FF0000". ToHtml writes
            // a known colour such as Color.Lime by its name and a colour read from the file as
            // hex.
            return Ui(() => uc.AllTechPaletteTabControl.TabPages.Cast<TabPage>().Select(t => t.Text + ":" + string.Concat(((GoalPalette)t.Controls[0]).PaletteData.Controls
                .Cast<PaletteElementUc>().Reverse().Select(e => " " + e.EnergyValueElement.Value + "=" + ColorTranslator.ToHtml(e.ColorElement.Color)))).ToArray());
        }

        private static void AddColour(GoalPalette goal, decimal energy, Color colour)
        {
            // Sets the add row's energy and colour and clicks its button, all within one UI call.
            Ui(() =>
            {
                Find<NumericUpDown>(goal.AddColorPaletteUC, "_energyValueNumUpDown").Value = energy;
                Find<ColorPickerControl>(goal.AddColorPaletteUC, "_colorPicker").Color = colour;
                Find<Button>(goal.AddColorPaletteUC, "_addColorButton").PerformClick();
            });
        }

        // The engine's colour map of a goal, as "energy=r/g/b" by energy.
        private static string EngineMap(M_RENDERING_GOAL goal)
        {
            // Orders the map by energy, so the string does not depend on the order in which the
            // engine returns it, e.g. "0=0/0/255 500=255/0/0".
            return Ui(() => string.Join(" ", Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette(goal).GetColorMap().OrderBy(c => c.Key).Select(c => c.Key + "=" + c.Value.x + "/" + c.Value.y + "/" + c.Value.z)));
        }

        /// <summary>
        /// Each view window's toolbar palette label, joined by commas in window order, e.g.
        /// "lum,lum".
        /// </summary>
        private static string ViewLabels() { return Ui(() => string.Join(",", Data.RenderingViewFormList.Select(f => f.RenderingControl.RenderingToolBar.PaletteLabelName.Text))); }

        [Fact]
        public void AddedColoursAreSortedAndApplyWritesThemIntoTheEnginePalette()
        {
            OpenProject(PaletteFile(Luminance));
            var uc = OpenPaletteWindow();
            Assert.Equal(new[] { "Luminance: 0=#0000FF 500=#FF0000" }, Tabs(uc));
            // The goal list is indexed by the enum value of the luminance goal.
            var goal = Ui(() => uc.GoalPaletteList[(int)M_RENDERING_GOAL.M_GOAL_LUMINANCE].GoalPalette);

            AddColour(goal, 1000, Color.Yellow);
            AddColour(goal, 250, Color.Lime);
            // 500 is already present, so the tab keeps four steps and the 500 step turns white.
            AddColour(goal, 500, Color.White);    // same energy: recoloured, not added
            Assert.Equal(new[] { "Luminance: 0=#0000FF 250=Lime 500=White 1000=Yellow" }, Tabs(uc));
            // Removes the step at energy 0 with that element's own remove button, leaving 250, 500
            // and 1000.
            Ui(() => Find<Button>(goal.PaletteData.Controls.Cast<PaletteElementUc>().First(e => e.EnergyValueElement.Value == 0), "_removeElementButton").PerformClick());
            Assert.Equal("0=0/0/255 500=255/0/0", EngineMap(M_RENDERING_GOAL.M_GOAL_LUMINANCE));   // nothing applied yet

            // Apply writes the tab into the engine: Lime as 0/255/0, White as 255/255/255 and
            // Yellow as 255/255/0, with no step at 0.
            Ui(() => goal.ApplyButton.PerformClick());
            Assert.Equal("250=0/255/0 500=255/255/255 1000=255/255/0", EngineMap(M_RENDERING_GOAL.M_GOAL_LUMINANCE));
        }

        [Fact]
        public void ApplyWithTwoStepsOfOneEnergySaysItIsNotUniqueAndKeepsTheEnginePalette()
        {
            OpenProject(PaletteFile(Luminance));
            var uc = OpenPaletteWindow();
            var goal = Ui(() => uc.GoalPaletteList[(int)M_RENDERING_GOAL.M_GOAL_LUMINANCE].GoalPalette);
            AddColour(goal, 100, Color.Lime);
            // Moving the added step from 100 to 500 leaves two steps at 500 for Apply to find.
            Ui(() => goal.PaletteData.Controls.Cast<PaletteElementUc>().First(e => e.EnergyValueElement.Value == 100).EnergyValueElement.Value = 500);

            using (var dialogs = new DialogAnswerer(DialogResult.OK))
            {
                // UiLater, because Apply opens a modal message; its text, which the answerer
                // keeps, names the repeated energy "500, ".
                UiLater(() => goal.ApplyButton.PerformClick());
                Assert.True(WaitFor(() => dialogs.Saw("500, ")));
            }
            // The rejected Apply leaves the engine's luminance map as the file had it.
            Assert.Equal("0=0/0/255 500=255/0/0", EngineMap(M_RENDERING_GOAL.M_GOAL_LUMINANCE));
            Assert.True(WaitFor(() => !Data.BaseDataRepresentation.IsEnginePaused()));   // resumed on that early exit too
        }

        [Fact]
        public void SavePaletteWritesTheProjectPaletteFileWhichTheNextOpeningReadsBack()
        {
            string project = OpenProject(PaletteFile(Luminance));
            var uc = OpenPaletteWindow();
            // Entry 1 of the goal list gets a step at 250; Save writes the tab's contents even
            // though Apply was never clicked.
            AddColour(Ui(() => uc.GoalPaletteList[1].GoalPalette), 250, Color.Lime);   // saved without Apply

            Ui(() => Find<Button>(uc, "_savePaletteButton").PerformClick());
            var done = Ui(() => Application.OpenForms.OfType<ExportDoneForm>().Last(f => f.Visible));
            // The export-done form shows the project folder with exactly one trailing slash, which
            // TrimEnd plus "/" reproduces.
            Assert.Equal(Path.GetDirectoryName(project).TrimEnd('/') + "/", Ui(() => done.ExportedPathTextBox.Text));
            Ui(() => done.Close());
            // The saved file writes the energy as "250.0".
            Assert.Contains("250.0", File.ReadAllText(Path.Combine(Path.GetDirectoryName(project), "lum.dlsc")));

            UiLater(() => Data.MainForm.TryLoadDlsp(project));
            // Reopening the project closes the palette window (PaletteForm returns to null) before
            // the views come back.
            Assert.True(WaitFor(() => Data.PaletteForm == null && Data.RenderingViewFormList.Count == 2 && Data.RenderingViewFormList.All(f => f.Visible)));
            // After reading the file back, the Lime step appears as hex #00FF00, because the
            // colour is no longer a named Color.
            Assert.Equal(new[] { "Luminance: 0=#0000FF 250=#00FF00 500=#FF0000" }, Tabs(OpenPaletteWindow()));
        }

        [Fact]
        public void SavePaletteAsWritesTheNewFileAndTheProjectAndTheViewsPointAtIt()
        {
            string project = OpenProject(PaletteFile(Luminance));
            var uc = OpenPaletteWindow();
            Assert.Equal("lum,lum", ViewLabels());
            AddColour(Ui(() => uc.GoalPaletteList[1].GoalPalette), 250, Color.Lime);
            string path = Path.Combine(Path.GetDirectoryName(project), "new.dlsc");

            // The answerer types this path into the file dialog and accepts it.
            using (new DialogAnswerer(DialogResult.OK, path))
            {
                UiLater(() => Find<Button>(uc, "_savePaletteAsButton").PerformClick());
                // Both view toolbars show the new file's name once Save As is done.
                Assert.True(WaitFor(() => ViewLabels() == "new.dlsc,new.dlsc"));
            }
            Assert.Contains("250.0", File.ReadAllText(path));
            // The project now names the new palette file by its full path.
            Assert.Contains("\"PalettePath\": \"" + path + "\"", File.ReadAllText(project));
        }

        [Fact]
        public void LoadPaletteRebuildsTheTabsFromTheFileAndTheProjectPointsAtIt()
        {
            string project = OpenProject(PaletteFile(Luminance));
            var uc = OpenPaletteWindow();
            string path = Path.Combine(Path.GetDirectoryName(project), "other.dlsc");
            // A second palette file with Luminance's 500 step moved to 600 and a second goal,
            // Illuminance.
            File.WriteAllText(path, PaletteFile(Luminance.Replace("500", "600"), Illuminance));

            using (new DialogAnswerer(DialogResult.OK, path))
            {
                UiLater(() => Find<Button>(uc, "_loadPalette").PerformClick());
                Assert.True(WaitFor(() => ViewLabels() == "other.dlsc,other.dlsc"));
            }
            // The tabs now come only from the loaded file: two tabs, with 600 in place of 500.
            Assert.Equal(new[] { "Luminance: 0=#0000FF 600=#FF0000", "Illuminance: 40=#090909" }, Tabs(uc));
            Assert.Contains("\"PalettePath\": \"" + path + "\"", File.ReadAllText(project));
        }

        [Fact]
        public void AutoComputeReplacesTheOpenTabsPaletteOnly()
        {
            OpenProject(PaletteFile(Luminance, Illuminance));
            var uc = OpenPaletteWindow();
            // Selects the second tab (Illuminance), which auto-compute then replaces.
            Ui(() => uc.AllTechPaletteTabControl.SelectedIndex = 1);

            Ui(() => Find<Button>(uc, "_processPaletteColor").PerformClick());
            // Only the selected tab changes, here to five steps from 0 to 2000; the Luminance tab
            // stays as it was loaded.
            Assert.Equal(new[] { "Luminance: 0=#0000FF 500=#FF0000", "Illuminance: 0=#0000FF 500=#00FFFF 1000=#00FF00 1500=#FFFF00 2000=#FF0000" }, Tabs(uc));
            // After computing, no goal is left waiting for a computed palette.
            Assert.Equal(M_RENDERING_GOAL.E__UNDEF, Ui(() => Data.BaseDataRepresentation.RequirePaletteComputing()));
        }

        [Fact]
        public void WithoutAPaletteTheWindowOffersToComputeOneIntoTheProjectFolder()
        {
            string project = OpenProject(null);
            // Yes accepts the offer to compute a palette that opens when the window is asked for
            // without one.
            using (var dialogs = new DialogAnswerer(DialogResult.Yes))
            {
                UiLater(() => MenuItem("_paletteToolStripMenuItem").PerformClick());
                // The views then show a palette whose name begins with "Generated-".
                Assert.True(WaitFor(() => Data.PaletteForm != null && Data.PaletteForm.Visible && ViewLabels().StartsWith("Generated-")));
                Assert.True(dialogs.Saw("the param emin and emax"));   // TL_ProcessPalettePopUp
            }
            var uc = Ui(() => (PaletteUC)Data.PaletteForm.Controls[0]);
            Assert.NotEmpty(Tabs(uc));
            // Exactly one generated palette file is written into the project folder.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(project), "Generated-*.dlsc"));
        }
    }
}
