/*
 * Runs saved batches through the program's real entry points (the Compute Start menu item, the -b
 * argument, LoadBatchFile and the Open result menu item) and checks what the user sees. WriteBatch
 * puts a two-view project and a batch of both views under three skies into a fresh folder;
 * RunBatch starts a run, samples the progress window's labels while it is visible, times how long
 * it stays up through its VisibleChanged event, and returns the export window the run opens.
 * Export windows left by earlier runs are listed first so only a new one counts. Texts for
 * DialogAnswerer come from T, the program's resource text after translation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.EngineWrapper;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Browser;
using LanteVia.Vue.Export;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>Compute ▸ Start, -b, the batch progress window, the analyser export and Compute ▸ Open result.</summary>
    [Collection("Program")]
    public class BatchRunTests
    {
        /// <summary>
        /// A string.Format template: doubled braces are literal JSON braces, {0} is the view name
        /// and {1} its goal.
        /// </summary>
        private const string View = "{{ \"Name\": \"{0}\", \"Goal\": {1}, \"Position\": {{ \"x\": 0, \"y\": -5, \"z\": 1.6 }}, \"Target\": {{ \"x\": 0, \"y\": 0, \"z\": 1.6 }}, \"Up\": {{ \"x\": 0, \"y\": 0, \"z\": 1 }}, \"FovX\": 60, \"FovY\": 45 }}";

        /// <summary>A project of two saved views and a batch of both views under three skies, in a fresh folder.</summary>
        private static string WriteBatch()
        {
            string dir = Path.Combine(Path.GetTempPath(), "batchrun-" + Guid.NewGuid().ToString("N").Substring(0, 8)).Replace('\\', '/');
            Directory.CreateDirectory(dir);
            string views = string.Format(View, "Entrance", 1) + ", " + string.Format(View, "Desk", 2);
            File.WriteAllText(dir + "/house.dlsp", "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"House\", \"Sky\": \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", "
                + "\"Views\": [ " + views + " ], \"SavedViews\": [ " + views + " ] }, \"WindowDAO\": { \"Width\": 64, \"Height\": 48 } } }");
            // Three skies and one job per view give six jobs; a .save claiming three done is
            // therefore half way.
            File.WriteAllText(dir + "/two-views.dlsb", "{ \"BatchDAO\": { \"GlobalDAOPath\": \"house.dlsp\", \"MinimumNbPass\": 1, \"PaletteUsed\": 1, \"GenSkyList\": [ "
                + "\"gensky 6 21 9 +s -a 48.14 -o -11.58 -m -15\", \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", \"gensky 6 21 15 +s -a 48.14 -o -11.58 -m -15\" ], "
                + "\"Views\": [ { \"NamePrefix\": \"Entrance\", \"JobsToDo\": [ 1 ] }, { \"NamePrefix\": \"Desk\", \"JobsToDo\": [ 2 ] } ] } }");
            return dir + "/two-views.dlsb";
        }

        /// <summary>A text as the program shows it (Resources.X then its translation).</summary>
        public static string T(string key) { return MultiLanguageTool.GetInstance().GetTranslateMsg(Resx.GetString(key)); }

        /// <summary>
        /// Resources are read by base name from the program assembly, so T works without
        /// compile-time access to the generated class.
        /// </summary>
        private static readonly ResourceManager Resx = new ResourceManager("LanteVia.Properties.Resources", typeof(Data).Assembly);

        private static List<ExportDoneForm> ExportDoneForms() { return Ui(() => Application.OpenForms.OfType<ExportDoneForm>().Where(f => f.Visible).ToList()); }

        /// <summary>An export window opened since the given ones, or null.</summary>
        private static ExportDoneForm ExportDone(List<ExportDoneForm> before) { return Application.OpenForms.OfType<ExportDoneForm>().FirstOrDefault(f => f.Visible && !before.Contains(f)); }

        /// <summary>
        /// The results folder is named after the batch file, two-views.
        /// </summary>
        private static string ResultsOf(string batch) { return Path.GetDirectoryName(batch).Replace('\\', '/') + "/CALROREXExport/two-views-results/"; }

        /// <summary>How long the progress window stays up, and the texts it showed, while a batch started by start runs to its export.</summary>
        private static ExportDoneForm RunBatch(Action start, out double progressSeconds, out List<string> progressTexts)
        {
            // MinValue means no show seen yet, so a hide that comes first adds nothing; each
            // show-hide span is added to seconds.
            var shown = DateTime.MinValue;
            var texts = new List<string>();
            double seconds = 0;
            EventHandler visibleChanged = (s, e) =>
            {
                if (Data.BatchLoadingForm.Visible)
                    shown = DateTime.Now;
                else if (shown != DateTime.MinValue)
                    seconds += (DateTime.Now - shown).TotalSeconds;
            };
            Ui(() => Data.BatchLoadingForm.VisibleChanged += visibleChanged);
            var before = ExportDoneForms();
            try
            {
                start();
                Assert.True(WaitFor(() =>
                {
                    if (Data.BatchLoadingForm.Visible)
                        texts.AddRange(Data.BatchLoadingForm.Controls.OfType<Label>().Select(l => l.Text));
                    return ExportDone(before) != null;
                }));
                // Lets the progress window finish hiding so its last span is counted; a timeout
                // here is not a failure.
                WaitFor(() => !Data.BatchLoadingForm.Visible, 3000);
                return Ui(() => ExportDone(before));
            }
            finally
            {
                // Detaching keeps later runs from adding to this closure; the out values are set
                // here so they are assigned on every exit.
                Ui(() => Data.BatchLoadingForm.VisibleChanged -= visibleChanged);
                progressSeconds = seconds;
                progressTexts = texts;
            }
        }

        [Fact]
        public void ComputeStartRunsTheBatchShowsItsProgressAndShowAnalyseOpensTheCopiedAnalyser()
        {
            Start();
            string batch = WriteBatch();
            string results = ResultsOf(batch);
            double progress;
            List<string> texts;
            ExportDoneForm done;
            using (var answers = new DialogAnswerer(DialogResult.Yes, batch))
            {
                done = RunBatch(() => UiLater(() => MenuItem("_doComputeBatchToolStripMenuItem").PerformClick()), out progress, out texts);
                // Without a .save beside the batch no resume question may appear.
                Assert.False(answers.Saw(T("TL_BATCH_LOADSAVE")), "no .save beside the batch: no resume question");
            }
            // The progress window stayed up while the six jobs ran and named the views being computed.
            Assert.True(progress > 1.5, "progress window shown for " + progress + " s");
            Assert.Contains(texts, t => t.Contains("Entrance"));
            Assert.Contains(texts, t => t.Contains("Desk"));

            // The analyser (Preferences.AnalyserFolder) was copied into the batch's output folder, which the export window shows.
            Assert.Equal(results, Ui(() => done.ExportedPathTextBox.Text));
            // Every file in the analyser folder must be in the results folder.
            foreach (string file in Directory.GetFiles(Tools.Preferences.GetInstance().AnalyserFolder))
                Assert.True(File.Exists(results + Path.GetFileName(file)), file);
            // A finished run leaves no .save behind.
            Assert.False(File.Exists(batch + ".save"));

            // Show analyse opens the copied analyser.html in the browser window.
            Ui(() => done.Controls.OfType<Button>().First(b => b.Text == T("TL_ShowAnalyse")).PerformClick());
            Assert.True(Ui(() => Data.BrowserForm.Visible));
            string address = Ui(() => Data.BrowserForm.Controls.OfType<BrowserUc>().Single().chromeBrowser.Address);
            // The page gets the interface culture as its lang parameter.
            Assert.Equal("file:///" + results + "analyser.html?lang=" + MultiLanguageTool.GetInstance().ActualCulture, address);
            // The page's cross-domain security keeps it from reading other files and origins.
            Assert.Equal(CefSharp.CefState.Disabled, Ui(() => Data.BrowserForm.Controls.OfType<BrowserUc>().Single().chromeBrowser.BrowserSettings.UniversalAccessFromFileUrls));
            Assert.False(Ui(() => done.Visible));
            Ui(() => Data.BrowserForm.Hide());
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void ASaveBesideTheBatchIsResumedOnYesAndIgnoredOnNo(DialogResult answer)
        {
            Start();
            string batch = WriteBatch();
            // Half of the six jobs marked done.
            File.WriteAllText(batch + ".save", "{ \"Done\": 3 }");
            var rd = IBRepresentedData.GetInstance();
            float lowest = 1f;
            var before = ExportDoneForms();
            using (var answers = new DialogAnswerer(answer, batch))
            {
                UiLater(() => MenuItem("_doComputeBatchToolStripMenuItem").PerformClick());
                Assert.True(WaitFor(() =>
                {
                    if (Data.BatchLoadingForm.Visible)
                        lowest = Math.Min(lowest, rd.GetBatchOverallPercent());
                    return ExportDone(before) != null;
                }));
                Assert.True(answers.Saw(T("TL_BATCH_LOADSAVE")));
            }
            Ui(() => ExportDone(before).Close());
            // Three of the six jobs were done: Yes goes on from half way, No starts again from the first job.
            if (answer == DialogResult.Yes)
                Assert.True(lowest >= 0.5f, "lowest progress " + lowest);
            else
                Assert.True(lowest < 0.5f, "lowest progress " + lowest);
            // The .save is removed whether it was used or not.
            Assert.False(File.Exists(batch + ".save"));
        }

        [Fact]
        public void MinusBRunsTheBatchToItsExportAndALaterBatchStillShowsItsProgress()
        {
            var simulator = Start();
            string batch = WriteBatch();
            double progress;
            List<string> texts;
            ExportDoneForm done = RunBatch(() => Ui(() =>
            {
                // Sets the simulator's arguments to -b and the batch, then runs the same argument
                // handling as at start-up.
                typeof(DLightSimulator).GetField("_args", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(simulator, new[] { "-b", batch });
                typeof(DLightSimulator).GetMethod("PrepareDataFromParameter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(simulator, null);
            }), out progress, out texts);
            Assert.Equal(ResultsOf(batch), Ui(() => done.ExportedPathTextBox.Text));
            // The -b run also leaves the file that its analyse step reads.
            Assert.True(File.Exists(Ui(() => Data.MainForm.TmpPathForAnalyse)));
            Ui(() => done.Close());

            // -b waits for no batch end; the next Compute ▸ Start still shows its progress until its own end.
            using (new DialogAnswerer(DialogResult.Yes, batch))
                done = RunBatch(() => UiLater(() => MenuItem("_doComputeBatchToolStripMenuItem").PerformClick()), out progress, out texts);
            Assert.True(progress > 1.5, "progress window shown for " + progress + " s");
            Ui(() => done.Close());
        }

        [Fact]
        public void OpenResultShowsTheChosenAnalyserPage()
        {
            Start();
            string dir = Path.GetDirectoryName(WriteBatch()).Replace('\\', '/') + "/old-results";
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "/analyser.html", "<html><body>old result</body></html>");
            using (new DialogAnswerer(DialogResult.OK, dir + "/analyser.html"))
            {
                UiLater(() => MenuItem("toolStripMenuItem1").PerformClick());
                Assert.True(WaitFor(() => Data.BrowserForm.Visible));
            }
            Assert.Equal("file:///" + dir + "/analyser.html", Ui(() => Data.BrowserForm.Controls.OfType<BrowserUc>().Single().chromeBrowser.Address));
            Ui(() => Data.BrowserForm.Hide());
        }

        [Fact]
        public void ABatchNamingAMissingProjectShowsTheLoadingErrorAndTheProgramStaysOpen()
        {
            Start();
            string batch = WriteBatch();
            // Removing the project makes loading the batch fail.
            File.Delete(Path.GetDirectoryName(batch) + "/house.dlsp");
            using (var answers = new DialogAnswerer(DialogResult.OK))
            {
                Ui(() => Data.MainForm.LoadBatchFile(batch));
                Assert.True(WaitFor(() => answers.Saw("Loading error")));
            }
            // The engine's thread is ready for the next request.
            Assert.True(WaitFor(() => !Data.EngineBridge.IsProjectLoaded() && Data.EngineBridge.GlobalThreadStatus == ENGINE_THREAD_STATUS.RUNNING));
            Assert.True(Ui(() => Data.MainForm.ParentForm.Visible));
        }

        [Fact]
        public void AMissingBatchFileIsReportedAndNothingRuns()
        {
            Start();
            string missing = Path.GetDirectoryName(WriteBatch()).Replace('\\', '/') + "/missing.dlsb";
            var before = ExportDoneForms();
            using (var answers = new DialogAnswerer(DialogResult.OK))
            {
                Ui(() => Data.MainForm.LoadBatchFile(missing));
                // The message names the missing path.
                Assert.True(WaitFor(() => answers.Saw(missing)));
            }
            // Gives a wrongly started run time to show its export window before the check.
            Thread.Sleep(500);
            Assert.Null(Ui(() => ExportDone(before)));
            // The engine never left the not-running state.
            Assert.Equal(M_PROGRAM_STATE.NOT_RUNNING_STATE, IBRepresentedData.GetInstance().RealEngineState);
        }
    }
}
