/*
 * Drives the running program through opening a project. WriteProject writes a .dlsp JSON file into
 * a fresh temp folder. Open loads it on the UI thread through Data.MainForm.TryLoadDlsp and waits
 * until there is one visible rendering window per view. The facts then check window titles, menu
 * states, the recent list with its saved configuration, the licence popup and the stop question.
 * All facts share one program session through the Program collection, and any step that can open a
 * modal window goes through UiLater while a DialogAnswerer is running.
 */
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>
    /// File ▸ Open Project, -f and File ▸ Recent open project: the project loads through MainView, the engine
    /// stand-in reports its views and a rendering window opens for each.
    /// </summary>
    [Collection("Program")]
    public class OpenProjectTests
    {
        /// <summary>
        /// The sky line shared by the projects that should open without the licence popup; the
        /// Paris project differs only in its -a and -o values.
        /// </summary>
        private const string Munich = "gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15";

        /// <summary>Writes a project with the given views into a fresh temp folder and returns its path.</summary>
        internal static string WriteProject(string name, string sky, params string[] viewNames)
        {
            // A random folder name keeps each written project apart from those of earlier facts in
            // the same run; the folder is left on disk afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "lv-open-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Each view's camera x equals its index in viewNames, so "North" sits at x 0 and
            // "South" at x 1; the same list is written to both Views and SavedViews.
            string views = string.Join(", ", viewNames.Select((v, i) => "{ \"Name\": \"" + v + "\", \"Goal\": 1, \"CameraType\": 0, \"ToneMapping\": 3, \"Exposure\": 0,"
                + " \"Position\": { \"x\": " + i + ", \"y\": -5, \"z\": 1.6 }, \"Target\": { \"x\": 0, \"y\": 0, \"z\": 1.6 }, \"Up\": { \"x\": 0, \"y\": 0, \"z\": 1 },"
                + " \"FovX\": 60, \"FovY\": 45, \"Compass\": 0 }"));
            // The file name is the lower-cased project name ("Alpha" gives alpha.dlsp), while
            // SKPProjectName keeps the original case; the facts tell the two apart in the window
            // title and the recent menu.
            string path = Path.Combine(folder, name.ToLower() + ".dlsp");
            File.WriteAllText(path, "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"" + name + "\", \"ModelPath\": \"model/scene.rif\", \"SkyBoxPath\": \"\","
                + " \"Sky\": \"" + sky + "\", \"Views\": [ " + views + " ], \"SavedViews\": [ " + views + " ], \"Probes\": [] },"
                + " \"WindowDAO\": { \"Width\": 640, \"Height\": 480, \"ColorResolution\": 4 }, \"HardwareDAO\": { \"PalettePath\": \"\" } } }");
            return path;
        }

        /// <summary>Opens the project as -f does (MainView.TryLoadDlsp), answering Yes to any question; true once its views are open.</summary>
        internal static bool Open(string path, int views, DialogAnswerer answerer = null)
        {
            // A null resource is legal in using and is simply not disposed, so a caller-supplied
            // answerer stays owned by the caller and is not stopped here.
            using (answerer == null ? new DialogAnswerer(DialogResult.Yes) : null)
            {
                bool done = false;
                // Posted without waiting, because loading can open modal questions that would
                // block a synchronous Ui call; done only turns true once TryLoadDlsp has returned.
                UiLater(() => { Data.MainForm.TryLoadDlsp(path); done = true; });
                // The count must match exactly and every window must be visible; WaitFor gives up
                // with false after its default 20 s.
                return WaitFor(() => done && Data.RenderingViewFormList.Count == views && Data.RenderingViewFormList.All(f => f.Visible));
            }
        }

        private static string ConfigValue(string key)
        {
            // The file is opened again on every call, so the value is what the program last saved
            // to disk; a missing key gives null.
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Data.APP_CONFIG_PATH }, ConfigurationUserLevel.None);
            return config.AppSettings.Settings[key]?.Value;
        }

        [Fact]
        public void ProjectOpensWithOneViewWindowPerViewAndOnlyTheUnlicensedMenus()
        {
            // Start returns the running session if there is one, so only the first fact of the run
            // pays for starting the program.
            Start();
            string project = WriteProject("Alpha", Munich, "North", "South");

            Assert.True(Open(project, 2));

            // Each view window's title shows its view's name once the engine loop has updated it.
            Assert.True(WaitFor(() => Data.RenderingViewFormList.Any(f => f.Text.Contains(" - North - ")) && Data.RenderingViewFormList.Any(f => f.Text.Contains(" - South - "))));
            Assert.False(Ui(() => Data.LoadingForm.Visible));
            // The title is built from the lower-cased file name, not from the project name.
            Assert.Equal("Recent File - alpha", Ui(() => Data.MainForm.ParentForm.Text));
            // The item name is the assertion message, so a failure names the menu that was
            // enabled.
            foreach (var name in new[] { "saveToolStripMenuItem", "_exportProjectStripMenuItem", "_generateBatchMenuItem", "_exportAllResultToolStripMenuItem" })
                Assert.False(Ui(() => MenuItem(name).Enabled), name);
            Assert.True(Ui(() => MenuItem("_projectOptionToolStripMenuItem").Enabled));
            Assert.True(Ui(() => MenuItem("_windowToolStripMenuItem").Enabled));
        }

        [Fact]
        public void RecentListKeepsTheOpenedProjectAndDropsOneThatIsGone()
        {
            Start();
            string project = WriteProject("Beta", Munich, "Hall");
            Assert.True(Open(project, 1));

            // File ▸ Recent open project lists it, newest first, under its project name, and the configuration keeps it.
            Ui(() => MenuItem("loadProjectToolStripMenuItem").PerformClick());
            var recent = Ui(() => MenuItem("_recentProjectFileToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().First());
            Assert.Equal(project, (string)recent.Tag);
            Assert.Equal("Beta", recent.Text);
            // The configuration keeps each entry as path|project name.
            Assert.Contains(project + "|Beta", ConfigValue("recentProjects"));

            // Clicked once the file is gone: the stop question, then the cannot-open error; the entry leaves the list.
            File.Delete(project);
            // Yes answers both windows in turn: the stop question, because the engine is still
            // running for the opened project, and then the cannot-open error.
            using (var answerer = new DialogAnswerer(DialogResult.Yes))
            {
                UiLater(() => recent.PerformClick());
                // The wait is on the list rather than on the dialogs, because the entry is only
                // removed after both have been answered.
                Assert.True(WaitFor(() => !Data.LastOpenProjectList.Any(e => e.Key == project)));
                Assert.True(answerer.Saw("Stop indicator rendering"));
                Assert.True(answerer.Saw("Can't Open File"));
            }
            Assert.DoesNotContain(project, ConfigValue("recentProjects"));
            // A failed open leaves the main window shown.
            Assert.True(Ui(() => Data.MainForm.ParentForm.Visible));
        }

        [Fact]
        public void ProjectOutsideTheFreeCitiesShowsTheNoLicencePopupWithTheDefaultCity()
        {
            Start();
            string project = WriteProject("Paris", "gensky 6 21 12 +s -a 48.86 -o -2.35 -m -15", "Quay");
            // Passed to Open, so Open does not start its own Yes answerer; OK closes the licence
            // popup, and this using stops the timer.
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            {
                Assert.True(Open(project, 1, answerer));
                Assert.True(WaitFor(() => answerer.Saw("Munich.")));
            }
        }

        [Fact]
        public void OpenProjectWhileTheEngineRunsAsksToStopIt()
        {
            Start();
            Assert.True(Open(WriteProject("Gamma", Munich, "Porch"), 1));
            // No declines the stop question, so no second project loads and the single view window
            // of Gamma is still the only one.
            using (var answerer = new DialogAnswerer(DialogResult.No))
            {
                UiLater(() => MenuItem("_loadProjectToolStripMenuItem").PerformClick());
                Assert.True(WaitFor(() => answerer.Saw("Stop indicator rendering")));
            }
            Assert.Equal(1, Ui(() => Data.RenderingViewFormList.Count));
        }
    }
}
