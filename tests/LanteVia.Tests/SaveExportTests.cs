/*
 * Checks File ▸ Save, Export Project and Export All Results by calling the main form's methods
 * directly, because the tests confirm that the menu items are disabled. Each test writes a
 * two-view project into a fresh folder and opens it through TryLoadDlsp. Save is checked by
 * parsing the written JSON and then reopening it. The exports are checked through the
 * ExportDoneForm that each one opens. A new export-done form is told apart from earlier ones by
 * taking a snapshot of the visible forms before the action and comparing after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.EngineWrapper;
using LanteVia.Vue.Export;
using Newtonsoft.Json.Linq;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>
    /// File ▸ Save, Export Project and Export All Results, from behind the licence gate: the menu items stay disabled
    /// (no licence here), so the code behind them is called as the items would.
    /// </summary>
    [Collection("Program")]
    public class SaveExportTests
    {
        /// <summary>
        /// A composite format string: doubled braces stand for literal JSON braces, {0} is the
        /// view's name and {1} its goal number.
        /// </summary>
        private const string View = "{{ \"Name\": \"{0}\", \"Goal\": {1}, \"Position\": {{ \"x\": 0, \"y\": -5, \"z\": 1.6 }}, \"Target\": {{ \"x\": 0, \"y\": 0, \"z\": 1.6 }}, \"Up\": {{ \"x\": 0, \"y\": 0, \"z\": 1 }}, \"FovX\": 60, \"FovY\": 45 }}";

        /// <summary>Writes a project of two views (Munich sky) into a fresh folder and opens it as File ▸ Open does.</summary>
        private static string OpenProject()
        {
            // Backslashes become forward slashes because the paths below are joined with "/".
            string dir = Path.Combine(Path.GetTempPath(), "saveexport-" + Guid.NewGuid().ToString("N").Substring(0, 8)).Replace('\\', '/');
            Directory.CreateDirectory(dir);
            // Both views start with goal 1; Save must change only the one that was switched.
            string views = string.Format(View, "Entrance", 1) + ", " + string.Format(View, "Desk", 1);
            File.WriteAllText(dir + "/house.dlsp", "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"House\", \"Sky\": \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", "
                + "\"Views\": [ " + views + " ], \"SavedViews\": [] }, \"WindowDAO\": { \"Width\": 64, \"Height\": 48 } } }");
            Start();
            // Loading opens no question here, so a blocking Ui call is used, and the test then
            // waits until the engine reports two views.
            Ui(() => Data.MainForm.TryLoadDlsp(dir + "/house.dlsp"));
            Assert.True(WaitFor(() => Data.ViewsWrapper.GetNbView() == 2));
            return dir + "/house.dlsp";
        }

        /// <summary>
        /// GetIndexedView fills the view passed by reference.
        /// </summary>
        private static IBView ViewAt(int index)
        {
            var view = new IBView();
            Data.ViewsWrapper.GetIndexedView(index, ref view);
            return view;
        }

        /// <summary>
        /// A snapshot of the visible export-done forms; the tests compare it with a later one to
        /// single out the new form.
        /// </summary>
        private static List<ExportDoneForm> ExportDoneForms() { return Ui(() => Application.OpenForms.OfType<ExportDoneForm>().Where(f => f.Visible).ToList()); }

        [Fact]
        public void SaveWritesTheChangedViewsAndPaletteBackAndReopeningShowsThem()
        {
            string project = OpenProject();
            // The licence gate stays: Save is disabled and Save As hidden.
            Assert.False(Ui(() => MenuItem("saveToolStripMenuItem").Enabled));
            Assert.False(Ui(() => MenuItem("saveAsToolStripMenuItem").Available));

            var input = InputWrapper.GetInstance();
            // The queued inputs switch to the first view, give it the illuminance goal and back up
            // a view named "Window seat"; the palette name is then set to "office".
            input.PushSwitchView(ViewAt(0).GetId());
            input.PushSwitchRenderingGoal(M_RENDERING_GOAL.M_GOAL_ILLUMINANCE);
            input.PushBackupView("Window seat");
            BaseDataRepresentation.GetInstance().PaletteFileName("office");
            Ui(() => Data.MainForm.SaveProject());

            var scene = JObject.Parse(File.ReadAllText(project))["GlobalDAO"];
            Assert.Equal((int)M_RENDERING_GOAL.M_GOAL_ILLUMINANCE, (int)scene["SceneDAO"]["Views"][0]["Goal"]);
            Assert.Equal((int)M_RENDERING_GOAL.M_GOAL_LUMINANCE, (int)scene["SceneDAO"]["Views"][1]["Goal"]);
            Assert.Equal(new[] { "Window seat" }, scene["SceneDAO"]["SavedViews"].Select(v => (string)v["Name"]));
            // The palette name is saved with the ".dlsc" extension added.
            Assert.Equal("office.dlsc", (string)scene["HardwareDAO"]["PalettePath"]);

            // Opened again, the project shows what was saved.
            Ui(() => Data.MainForm.TryLoadDlsp(project));
            Assert.True(WaitFor(() => Data.ViewsWrapper.GetNbView() == 2));
            // Reopening restores the changed goal, the backed-up view and the palette name without
            // its extension.
            Assert.Equal(M_RENDERING_GOAL.M_GOAL_ILLUMINANCE, ViewAt(0).GetRenderingGoal());
            Assert.Equal(new[] { "Window seat" }, BaseDataRepresentation.GetInstance().GetBackupedViewData());
            Assert.Equal("office", BaseDataRepresentation.GetInstance().PaletteFileName());
        }

        [Fact]
        public void ExportProjectZipsTheProjectFolderOntoTheChosenFileAndShowsWhere()
        {
            string project = OpenProject();
            Assert.False(Ui(() => MenuItem("_exportProjectStripMenuItem").Enabled));
            string target = Path.Combine(Path.GetTempPath(), "saveexport-zip-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(target);
            string zip = target + "/house.zip";
            // An existing file at the target, so the file dialog asks about replacing it and the
            // answerer's OK accepts.
            File.WriteAllText(zip, "an older file of that name");
            var before = ExportDoneForms();
            // The file dialog asks whether to replace the older file: OK.
            using (new DialogAnswerer(DialogResult.OK, zip))
            {
                // UiLater, because the export opens the modal file dialog.
                UiLater(() => Data.MainForm.ExportProjectArchive());
                Assert.True(WaitFor(() => ExportDoneForms().Count > before.Count));
            }
            var done = ExportDoneForms().Except(before).Single();
            // The form shows the folder that holds the zip, not the zip's own path.
            Assert.Equal(target, Ui(() => done.ExportedPathTextBox.Text));
            using (var archive = ZipFile.OpenRead(zip))
                Assert.Contains("house.dlsp", archive.Entries.Select(e => e.FullName));
            Ui(() => done.Close());
        }

        [Fact]
        public void ExportAllResultsWaitsForTheExportAndShowsItsFolderNotABatchEnd()
        {
            OpenProject();
            Assert.False(Ui(() => MenuItem("_exportAllResultToolStripMenuItem").Enabled));
            // The analyser path is recorded before the export, so the test can show that the
            // export leaves it unchanged.
            string analyser = Ui(() => Data.MainForm.TmpPathForAnalyse);
            var before = ExportDoneForms();
            UiLater(() => Data.MainForm.ExportProject());
            Assert.True(WaitFor(() => ExportDoneForms().Count > before.Count));
            var done = ExportDoneForms().Except(before).Single();
            string folder = IBRepresentedData.GetInstance().TemporaryExportFilePath;
            Assert.Equal(folder, Ui(() => done.ExportedPathTextBox.Text));
            // At least two files are expected, one image for each of the two views.
            Assert.True(Directory.GetFiles(folder).Length >= 2, "one image per view in " + folder);
            // The export-done event is the slot a batch end also uses: here it ends the wait only, not a batch.
            Assert.Equal(analyser, Ui(() => Data.MainForm.TmpPathForAnalyse));
            Assert.DoesNotContain(Ui(() => done.Controls.OfType<Button>().Where(b => b.Visible).Select(b => b.Text).ToList()), t => t == BatchRunTests.T("TL_ShowAnalyse"));
            Ui(() => done.Close());
        }
    }
}
