/*
 * Drives the running program through its own controls to check the indicator window. Each test
 * writes a two-view project into a fresh temporary folder, loads it, and opens the indicator
 * window. It then clicks buttons and reads back the grid, the button colours and the loop state
 * through the Ui, UiLater and WaitFor helpers. Rows turns the grid into "colour:name" strings, so
 * row state is compared as text and polled, because the engine loop refreshes the grid on its own
 * schedule. All tests share one program session and its static Data, which is why loading must
 * cope with the project a previous test left open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.Vue.RenderingViews;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>Windows ▸ Indicators: the indicator computation loop and its grid, one row per rendering view.</summary>
    [Collection("Program")]
    public class IndicatorTests
    {
        // Two views (Entrance: perspective, luminance; Desk: fisheye, illuminance), Munich sky, and the palette file named.
        private static string ProjectJson(string palettePath)
        {
            // Builds one view object; goal and camera are spliced in as integers, so Entrance gets
            // Goal 1 and CameraType 0, and Desk gets Goal 2 and CameraType 2.
            Func<string, int, int, string> view = (name, goal, camera) => "{ \"Name\": \"" + name + "\", \"Goal\": " + goal + ", \"CameraType\": " + camera
                + ", \"ToneMapping\": 3, \"Exposure\": 0, \"Position\": { \"x\": 0, \"y\": -5, \"z\": 1.6 }, \"Target\": { \"x\": 0, \"y\": 0, \"z\": 1.6 },"
                + " \"Up\": { \"x\": 0, \"y\": 0, \"z\": 1 }, \"FovX\": 60, \"FovY\": 45, \"Compass\": 0 }";
            // The same two views fill both Views and SavedViews, so the project opens with exactly
            // two rendering views.
            string views = view("Entrance", 1, 0) + ", " + view("Desk", 2, 2);
            return "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"Example\", \"ModelPath\": \"model/scene.rif\", \"SkyBoxPath\": \"\","
                + " \"Sky\": \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", \"Views\": [ " + views + " ], \"SavedViews\": [ " + views + " ], \"Probes\": [] },"
                + " \"WindowDAO\": { \"Width\": 640, \"Height\": 480, \"ColorResolution\": 4 }, \"HardwareDAO\": { \"PalettePath\": \"" + palettePath + "\" } } }";
        }

        // The project in a fresh folder, opened as the user opens it.
        private static string OpenProject()
        {
            // A random folder name per call keeps each test's project and its generated files
            // apart from earlier runs.
            string folder = Path.Combine(Path.GetTempPath(), "lv-indicator-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string project = Path.Combine(folder, "p.dlsp");
            // The palette path is left empty.
            File.WriteAllText(project, ProjectJson(""));
            Load(project);
            return project;
        }

        private static void Load(string project)
        {
            // Start comes before the load because Load is also called directly by the reload test
            // on an already running program.
            Start();
            using (new DialogAnswerer(DialogResult.Yes))   // "close the last view?" when the project open before had one view
            {
                UiLater(() => Data.MainForm.TryLoadDlsp(project));
                // Succeeds only once exactly two view forms exist and both are shown, matching the
                // two views in ProjectJson.
                Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 2 && Data.RenderingViewFormList.All(f => f.Visible)));
            }
        }

        /// <summary>
        /// Searches the whole control tree and takes the first match; an unknown name throws
        /// IndexOutOfRangeException from the empty array.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control { return Ui(() => (T)parent.Controls.Find(name, true)[0]); }

        private static void OpenFromMenu()
        {
            // The menu click is queued rather than awaited, and the window's visibility is then
            // polled.
            UiLater(() => MenuItem("_indicatorToolStripMenuItem").PerformClick());
            Assert.True(WaitFor(() => Data.IndicatorViewForm.Visible));
        }

        private static void ClickLoopButton() { Ui(() => Find<Button>(Data.IndicatorViewForm, "_askComputeLoop").PerformClick()); }

        // The grid's rows as "colour:view name", once the engine loop has refreshed it.
        private static string[] Rows()
        {
            var grid = Find<DataGridView>(Data.IndicatorViewForm, "_indicatorDataGridView");
            // BackColor.Name yields names such as "White" or "Red" for known colours, and the
            // first cell holds the view form's name, so a row reads like "White:View-00".
            return Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor.Name + ":" + r.Cells[0].Value).ToArray());
        }

        /// <summary>
        /// Matches on the view's default name, which is the Name given in ProjectJson, not the form
        /// name shown in the grid.
        /// </summary>
        private static RenderingViewForm View(string name) { return Ui(() => Data.RenderingViewFormList.First(f => f.AssociateView.GetDefaultViewName() == name)); }

        [Fact]
        public void MenuAndViewToolbarOpenTheWindowWithOneRowPerView()
        {
            OpenProject();
            OpenFromMenu();
            // Sorting first makes the check independent of the grid's row order.
            Assert.True(WaitFor(() => Rows().OrderBy(r => r).SequenceEqual(new[] { "White:View-00", "White:View-01" })));
            // Each view's toolbar indicator button turns OliveDrab while the indicator window is
            // open.
            Assert.True(Ui(() => Data.RenderingViewFormList.All(f => f.RenderingControl.RenderingToolBar.Controls.Find("_indicatorButton", true)[0].BackColor == Color.OliveDrab)));

            Ui(() => Data.IndicatorViewForm.Close());   // closing only hides it
            Assert.False(Ui(() => Data.IndicatorViewForm.Visible));
            // Reopening from Desk's toolbar button must show the same hidden window again.
            Ui(() => Find<Button>(View("Desk"), "_indicatorButton").PerformClick());
            Assert.True(Ui(() => Data.IndicatorViewForm.Visible));
        }

        [Fact]
        public void LoopButtonStartsAndStopsTheIndicatorComputation()
        {
            OpenProject();
            OpenFromMenu();
            // Nothing is computed before the loop is started.
            Assert.False(Ui(() => View("Desk").AssociateView.IsIndicatorComputed()));

            ClickLoopButton();
            Assert.True(Ui(() => Data.IndicatorViewForm.IsComputationLooping()));
            // A single click must eventually get an indicator computed for every view, not just
            // one.
            Assert.True(WaitFor(() => Data.RenderingViewFormList.All(f => f.AssociateView.IsIndicatorComputed())));
            Assert.Equal(Color.OliveDrab, Ui(() => Find<Button>(Data.IndicatorViewForm, "_askComputeLoop").BackColor));

            ClickLoopButton();
            Assert.False(Ui(() => Data.IndicatorViewForm.IsComputationLooping()));
            // The second click stops the loop, and the button loses its OliveDrab colour.
            Assert.NotEqual(Color.OliveDrab, Ui(() => Find<Button>(Data.IndicatorViewForm, "_askComputeLoop").BackColor));
        }

        [Fact]
        public void WhileLoopingAViewWithAnOrthogonalCameraIsRedAndANewViewGetsARow()
        {
            OpenProject();
            OpenFromMenu();
            ClickLoopButton();
            Assert.True(WaitFor(() => Rows().OrderBy(r => r).SequenceEqual(new[] { "White:View-00", "White:View-01" })));   // perspective and fisheye

            var entrance = View("Entrance");
            // Calls the protected Form.OnActivated through reflection, raising Activated on
            // Entrance as if the user had switched to that view before changing its camera.
            Ui(() => typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(entrance, new object[] { EventArgs.Empty }));
            Ui(() => Find<ComboBox>(entrance, "_cameraTypeComboBox").SelectedIndex = 4);   // orthogonal
            // Only the view switched to orthogonal turns Red; Desk stays White.
            Assert.True(WaitFor(() => Rows().Contains("Red:" + entrance.Name) && Rows().Contains("White:" + View("Desk").Name)));

            Ui(() => Find<Button>(entrance, "_addCameraButton").PerformClick());   // copy of the view
            // The copy inherits Entrance's orthogonal camera, so the new third row is Red as well.
            Assert.True(WaitFor(() => Rows().Length == 3 && Rows().Count(r => r.StartsWith("Red:")) == 2));
            ClickLoopButton();
            // Stopping the loop turns every row White again, including the Red ones.
            Assert.True(WaitFor(() => Rows().All(r => r.StartsWith("White:"))));
        }

        [Fact]
        public void ReloadingTheProjectEndsTheLoopAndTheNextRunStartsWithItStopped()
        {
            string project = OpenProject();
            OpenFromMenu();
            ClickLoopButton();
            Assert.True(WaitFor(() => Rows().Length == 2));

            // Reloads the same project while the loop is still running.
            Load(project);
            Assert.False(Ui(() => Data.IndicatorViewForm.Visible));
            Assert.False(Ui(() => Data.IndicatorViewForm.IsComputationLooping()));

            OpenFromMenu();
            // The grid is rebuilt for the reloaded views, but the loop stays stopped until it is
            // asked for again.
            Assert.True(WaitFor(() => Rows().Length == 2));
            Assert.False(Ui(() => Data.IndicatorViewForm.IsComputationLooping()));
            Assert.NotEqual(Color.OliveDrab, Ui(() => Find<Button>(Data.IndicatorViewForm, "_askComputeLoop").BackColor));
        }

        // A reload ends the loop on the UI thread while the engine loop posts one more refresh behind it (the engine is
        // paused here, so that no other refresh comes first): the window closes and the program goes on.
        [Fact]
        public void EndingTheLoopWithARefreshQueuedBehindItClosesTheWindowWithoutHanging()
        {
            OpenProject();
            OpenFromMenu();
            var play = Find<Button>(View("Entrance"), "_resumPlayRenderingButton");
            Ui(() => play.PerformClick());
            Assert.True(WaitFor(() => IBRepresentedData.GetInstance().RealEngineState == M_PROGRAM_STATE.PAUSED));

            // Both calls run in one UI-thread callback, so the refresh is queued behind the end of
            // the loop, with no engine refresh in between.
            Ui(() => { Data.IndicatorViewForm.EndComputationLoop(); Data.IndicatorViewForm.UpdateDataFromOutsideThread(); });
            // The window must end up hidden while the grid keeps its two rows, showing that the
            // queued refresh did not block the UI thread.
            Assert.True(WaitFor(() => !Data.IndicatorViewForm.Visible && Rows().Length == 2));
            // Resumes the engine that was paused above.
            Ui(() => play.PerformClick());
        }
    }
}
