/*
 * Drives the batch-generation window end to end through reflection: OpenWindow writes a two-view
 * project into a fresh temp folder, loads it and opens the window, and each test then reads or
 * sets the window's private grids, combos and buttons and calls its private handlers directly.
 * Fill stands in for the Generate dialog by calling GetFullFilledExportBatch with a chosen path
 * and reading back its success flag. UI work goes through Ui, or UiLater plus WaitFor when a modal
 * message box or a long run would otherwise block the test thread. DialogAnswerer answers those
 * boxes and records which texts appeared, which Msg turns into the program's own translated
 * wording.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Main;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>
    /// Compute ▸ Generate Batch: the menu stays shut without a licence, so the window is opened through its own
    /// BatchGenerationForm.ShowBatchGeneration; file dialogs are replaced by the code that runs below them.
    /// </summary>
    [Collection("Program")]
    public class BatchGenerationTests
    {
        /// <summary>
        /// Every private member the tests reach (fields and methods of the window, its panels and
        /// forms) is an instance member, so one flag set serves both helpers below.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The single sky the project is saved with; the sky grid's first row must show it
        /// unchanged, and tests write it back to restore that row.
        /// </summary>
        private const string Sky = "gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15";

        /// <summary>
        /// Reads a private instance field of the object's runtime type. A wrong name makes GetField
        /// return null and the call fail with a NullReferenceException, and a wrong T throws
        /// InvalidCastException, so a renamed field fails loudly.
        /// </summary>
        private static T Field<T>(object owner, string name) { return (T)owner.GetType().GetField(name, Private).GetValue(owner); }

        /// <summary>
        /// Invokes a private instance method by name. Overloaded names throw
        /// AmbiguousMatchException, and an exception thrown inside the method arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object owner, string name, params object[] args) { return owner.GetType().GetMethod(name, Private).Invoke(owner, args); }

        private static string Msg(string key)
        {
            // The generated Resources class is internal to the program assembly, so it is found by
            // name and its static property read without compile-time access.
            var resources = typeof(Data).Assembly.GetType("LanteVia.Properties.Resources");
            // Translating the resource value gives exactly the text the program puts in its
            // message boxes, so DialogAnswerer.Saw can match it.
            return MultiLanguageTool.GetInstance().GetTranslateMsg((string)resources.GetProperty(key, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        private static string[] Row(DataGridView grid, int index)
        {
            // Each cell value becomes its ToString text, so check boxes read "True"/"False" and
            // numbers as the grid holds them; an empty cell stays null.
            return Ui(() => grid.Rows[index].Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray());
        }

        private static string View(string name, float y)
        {
            // Only y varies between views. The float is concatenated with the current culture's
            // formatting, which is why only whole values (-5, 1) are passed: they print the same
            // in every culture.
            return "{ \"Name\": \"" + name + "\", \"Goal\": 1, \"CameraType\": 0, \"ToneMapping\": 3, \"Exposure\": 0, \"Position\": { \"x\": 0, \"y\": " + y
                + ", \"z\": 1.6 }, \"Target\": { \"x\": 0, \"y\": 0, \"z\": 1.6 }, \"Up\": { \"x\": 0, \"y\": 0, \"z\": 1 }, \"FovX\": 60, \"FovY\": 45, \"Compass\": 0 }";
        }

        /// <summary>Opens a project with the views Entrance and Desk saved, then the batch window; returns its panel.</summary>
        private static BatchGenerationUC OpenWindow(out string folder)
        {
            Start();
            // A random folder per call keeps tests from seeing each other's project, batch and
            // result files.
            folder = Path.Combine(Path.GetTempPath(), "lv-batch-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string project = Path.Combine(folder, "house.dlsp");
            // The same two views go into Views and SavedViews, so Reset views later returns
            // exactly Entrance and Desk.
            string views = View("Entrance", -5) + ", " + View("Desk", 1);
            File.WriteAllText(project, "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"House\", \"ModelPath\": \"model/house.rif\", \"SkyBoxPath\": \"\", \"Sky\": \""
                + Sky + "\", \"Views\": [ " + views + " ], \"SavedViews\": [ " + views + " ], \"Probes\": [] }, \"WindowDAO\": { \"Width\": 640, \"Height\": 480,"
                + " \"ColorResolution\": 4 }, \"HardwareDAO\": { \"PalettePath\": \"\" } } }");
            bool loaded = false;
            // Posted rather than run synchronously so the test thread keeps polling; the flag
            // flips only after TryLoadDlsp returns, and WaitFor fails the test if it never does.
            UiLater(() => { Data.MainForm.TryLoadDlsp(project); loaded = true; });
            Assert.True(WaitFor(() => loaded));
            Ui(() => Data.BatchGenerationForm.ShowBatchGeneration());
            // The form hosts a BatchGenerationUC; all later checks act on that panel, not on the
            // form.
            return Field<BatchGenerationUC>(Data.BatchGenerationForm, "_generationUc");
        }

        private static IBExportBatchData Fill(BatchGenerationUC window, string path, out bool success)
        {
            // Invoke writes a by-ref argument back into this array, so args[1] (primed true) holds
            // the method's success value after the call; the array must be reused, not rebuilt, to
            // read it.
            object[] args = { path, true };
            var data = (IBExportBatchData)Ui(() => Call(window, "GetFullFilledExportBatch", args));
            success = (bool)args[1];
            return data;
        }

        [Fact]
        public void BatchOfTwoViewsWithEn17037SkiesFromAnEpwIsGeneratedAndRun()
        {
            var window = OpenWindow(out string folder);
            var views = Field<DataGridView>(window, "_viewListDGV");
            var skies = Field<DataGridView>(window, "_genSkyDataGridView");
            // Columns are name then three goal check boxes; Entrance was saved with goal 1, so
            // only the first goal column is ticked.
            Assert.Equal(new[] { "Entrance", "True", "False", "False" }, Row(views, 0));
            // Month, day, hour, minute and the sky string; the saved sky "gensky 6 21 12" splits
            // into 6, 21, 12 and 0 minutes.
            Assert.Equal(new[] { "6", "21", "12", "0", Sky }, Row(skies, 0));
            // Ticks the second goal column for Desk, giving it two jobs; the written batch checks
            // this below.
            Ui(() => views.Rows[1].Cells[2].Value = true);

            // EN 17037 skies as the norm-sky button makes them from the chosen file.
            string epw = WeatherTests.WriteEpw(folder, 1);
            // Parses the weather file the same way the norm-sky button does; the second argument
            // is passed as that button does.
            var parsed = Ui(() => WeatherFileParser.GetGenSkyAssociateToWeatherFile(epw, true));
            // Set by hand because no file dialog ran; the window keeps only this display name.
            Data.BatchGenerationForm.MeteoFileName = "munich.epw";
            // The filter keeps the EN 17037 skies from the parsed list, and the grid is replaced
            // with them under that period type.
            Data.BatchGenerationForm.UpdateSkyDataGridView(new SkyListFiler(M_PERIOD_TYPE.M_ANALYSIS_EN1709, true, true, 5, 1, 1, 0, 12, 31, 23).DoFilter(parsed), M_PERIOD_TYPE.M_ANALYSIS_EN1709);
            // Ten skies plus the grid's trailing new row make 11; the written batch below holds
            // the 10.
            Assert.Equal(11, Ui(() => skies.Rows.Count));
            // The decimal hour of a gendaylit sky splits into hour and minutes: 8.5 gives 8 and
            // 30.
            Assert.Equal(new[] { "1", "1", "8", "30", "gendaylit 1 1 8.5 -a 48.13 -o -11.7 -m -15 -W 0 100" }, Row(skies, 0));

            // Generate: the window's data is pushed and the engine reports the batch prepared.
            string batch = Path.Combine(folder, "two-views.dlsb");
            var data = Fill(window, batch, out bool success);
            Assert.True(success);
            // The event wrapper type is reached by name and its singleton and IsEventTriggered
            // through reflection, because the type is not used from the tests at compile time.
            var events = typeof(InputWrapper).Assembly.GetType("LanteVia.EngineWrapper.OuputEventWrapper");
            object output = events.GetMethod("GetInstance").Invoke(null, null);
            InputWrapper.GetInstance().PushExportBatch(data);
            // Writing the batch file is done on the engine side; only after the prepare-batch
            // event is the file complete enough to read back.
            Assert.True(WaitFor(() => (bool)events.GetMethod("IsEventTriggered").Invoke(output, new object[] { M_EVENT.M_CMD_PREPAREBATCH_OK })));
            var written = IBDAOSerializer.STATICLoadDataFromBatch(batch);
            Assert.Equal(M_PERIOD_TYPE.M_ANALYSIS_EN1709, written.PeriodType);
            // Ten skies, matching the grid rows without its new row.
            Assert.Equal(10, written.GetGenSkyList().Count);
            Assert.Equal(32, written.FishEyeResolution.x);
            Assert.Equal(new[] { "Entrance", "Desk" }, written.GetBackupedViewData().Select(v => v.GetNamePrefix()));
            // Desk's second goal tick shows up as a second job after the first.
            Assert.Equal(new[] { M_RENDERING_GOAL.M_PALETTE_SHOW_HDRCORRECT, M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT }, written.GetBackupedViewData()[1].GetJobsToDo().ToArray());

            // Start compute runs the new batch: every view goal under every sky, then the export-done window.
            typeof(BatchGenerationUC).GetField("_exportFilePath", Private).SetValue(window, batch);
            bool ran = false;
            // Posted because the run and its export window take long; ran flips only when DoBatch
            // returns.
            UiLater(() => { Call(window, "DoBatch"); ran = true; });
            string results = Path.Combine(folder, "CALROREXExport", "two-views-results", "results.json");
            // Results go under the batch folder, in a folder named after the batch file
            // ("two-views" gives two-views-results); 60 s allows for all renders.
            Assert.True(WaitFor(() => ran && File.Exists(results), 60000));
            // Counting "View" keys counts results: Entrance's one job plus Desk's two make 3 per
            // sky, and 3 × 10 skies = 30. Splitting gives one more piece than there are matches,
            // hence the minus one.
            Assert.Equal(30, File.ReadAllText(results).Split(new[] { "\"View\"" }, StringSplitOptions.None).Length - 1);
            Assert.True(WaitFor(() => Application.OpenForms.OfType<LanteVia.Vue.Export.ExportDoneForm>().Any(f => f.Visible)));
            // ToList first, because closing a form changes Application.OpenForms and enumerating
            // it while closing would throw.
            Ui(() => { foreach (var done in Application.OpenForms.OfType<LanteVia.Vue.Export.ExportDoneForm>().ToList()) done.Close(); });
        }

        [Fact]
        public void GenerateNeedsATickedGoalAndAsksBeforeAMissingProjectPalette()
        {
            var window = OpenWindow(out string folder);
            var views = Field<DataGridView>(window, "_viewListDGV");
            string batch = Path.Combine(folder, "b.dlsb");
            // Clearing the first goal column leaves no view with any goal, so Generate must
            // refuse.
            Ui(() => { foreach (DataGridViewRow row in views.Rows) row.Cells[1].Value = false; });
            Fill(window, batch, out bool success);
            Assert.False(success);

            // The project has no luminance palette: answering No leaves nothing to compute, Yes goes on with it.
            Ui(() => { views.Rows[0].Cells[1].Value = true; Field<ComboBox>(window, "_paletteComboBox").SelectedIndex = 0; });
            foreach (var answer in new[] { DialogResult.No, DialogResult.Yes })
                using (var answerer = new DialogAnswerer(answer))
                {
                    IBExportBatchData data = null;
                    bool done = false;
                    // A second thread calls Fill so the test thread can keep polling while the
                    // palette question sits modal on the UI thread; Fill returns only after the
                    // answer.
                    new System.Threading.Thread(() => { data = Fill(window, batch, out success); done = true; }).Start();
                    Assert.True(WaitFor(() => done));
                    Assert.True(answerer.Saw(Msg("TL_PALETTE_EMPTY_FOR_BATCH")));
                    // No makes Generate fail, Yes lets it succeed.
                    Assert.Equal(answer == DialogResult.Yes, success);
                    // Either way the batch data records the project's saved palette as the one
                    // chosen.
                    Assert.Equal(M_BATCHCOMPUTEPALETTE.USING_SAVE, data.PaletteUsed);
                }
        }

        [Fact]
        public void SkyListEditsRebuildTheSkyStringOrRevert()
        {
            var window = OpenWindow(out string folder);
            var skies = Field<DataGridView>(window, "_genSkyDataGridView");
            // Editing the month rebuilds the sky string from the row: 7 replaces 6 and the other
            // parts stay.
            Ui(() => skies.Rows[0].Cells[0].Value = "7");
            Assert.Equal(new[] { "7", "21", "12", "0", "gensky 7 21 12 +s -a 48.14 -o -11.58 -m -15" }, Row(skies, 0));
            // An hour of 25 and a minute of "half" are not accepted, so the row reverts to the
            // values checked just before.
            Ui(() => skies.Rows[0].Cells[2].Value = "25");
            Ui(() => skies.Rows[0].Cells[3].Value = "half");
            Assert.Equal(new[] { "7", "21", "12", "0", "gensky 7 21 12 +s -a 48.14 -o -11.58 -m -15" }, Row(skies, 0));
            // Editing the sky string goes the other way and refills the time cells: 9.75 h gives
            // hour 9 and 0.75 × 60 = 45 minutes.
            Ui(() => skies.Rows[0].Cells[4].Value = "gendaylit 3 4 9.75 -a 48.14 -o -11.58 -m -15 -W 300 50");
            Assert.Equal(new[] { "3", "4", "9", "45" }, Row(skies, 0).Take(4));
            // A sky string the window cannot turn back into a date leaves "err" in all four time
            // cells.
            Ui(() => skies.Rows[0].Cells[4].Value = "gensky 2 30 12 +s -a 48.14");
            Assert.Equal(new[] { "err", "err", "err", "err" }, Row(skies, 0).Take(4));

            // Ctrl+C copies the current row's sky, Ctrl+V adds it as a new row, Delete removes the current row.
            Ui(() => skies.Rows[0].Cells[4].Value = Sky);
            // Copy, paste and delete act on the current cell's row, so the current cell is placed
            // first.
            Ui(() => skies.CurrentCell = skies.Rows[0].Cells[0]);
            // The key handler is called directly, as the grid's key event would call it, so no
            // real keystroke is needed.
            Ui(() => Call(window, "CopyPasteGenSkyDataGridView", skies, new KeyEventArgs(Keys.Control | Keys.C)));
            Ui(() => Call(window, "CopyPasteGenSkyDataGridView", skies, new KeyEventArgs(Keys.Control | Keys.V)));
            // The pasted sky lands in a new row after the first, with its time cells rebuilt from
            // the string.
            Assert.Equal(new[] { "6", "21", "12", "0", Sky }, Row(skies, 1));
            Ui(() => skies.CurrentCell = skies.Rows[1].Cells[0]);
            Ui(() => Call(window, "CopyPasteGenSkyDataGridView", skies, new KeyEventArgs(Keys.Delete)));
            // Row 0 plus the trailing new row.
            Assert.Equal(2, Ui(() => skies.Rows.Count));
            // On the empty row at the end, Ctrl+C and Delete do nothing.
            Ui(() => skies.CurrentCell = skies.Rows[1].Cells[0]);
            Ui(() => Call(window, "CopyPasteGenSkyDataGridView", skies, new KeyEventArgs(Keys.Control | Keys.C)));
            Ui(() => Call(window, "CopyPasteGenSkyDataGridView", skies, new KeyEventArgs(Keys.Delete)));
            Assert.Equal(2, Ui(() => skies.Rows.Count));

            using (var answerer = new DialogAnswerer(DialogResult.Yes))
            {
                // Posted because the click raises a confirmation box; with Yes every sky row goes,
                // leaving only the new row, so Rows.Count is 1.
                UiLater(() => Field<Button>(window, "_clearSkyButton").PerformClick());
                Assert.True(WaitFor(() => skies.Rows.Count == 1));
                Assert.True(answerer.Saw(Msg("TL_BATCH_CLEAR_SKY_LIST")));
            }
            // With no sky left, Generate is refused (a time segment is required).
            Fill(window, Path.Combine(folder, "no-sky.dlsb"), out bool success);
            Assert.False(success);
        }

        [Fact]
        public void FreeScheduleFillsTheSkyListOrRefusesAnEndBeforeItsStart()
        {
            var window = OpenWindow(out string folder);
            var skies = Field<DataGridView>(window, "_genSkyDataGridView");
            // The period pickers work with dates of the current year, so the dates below use it.
            int year = DateTime.Now.Year;
            // Each click opens a new PeriodComputationForm; the last visible one is the one just
            // opened.
            Func<PeriodComputationForm> open = () => Ui(() =>
            {
                Field<Button>(window, "_freeScheduleButton").PerformClick();
                return Application.OpenForms.OfType<PeriodComputationForm>().Last(f => f.Visible);
            });
            // The period combo alone does not apply the time type, so ChangeTimeType is called
            // before the dates are set; sky and period are combo indexes.
            Action<PeriodComputationForm, int, int, DateTime, DateTime> choose = (form, sky, period, start, end) => Ui(() =>
            {
                var panel = Field<PerdiodComputationUc>(form, "_perdiodComputationUc");
                Field<ComboBox>(panel, "_skyTypeComboBox").SelectedIndex = sky;
                Field<ComboBox>(panel, "_periodTypeComboBox").SelectedIndex = period;
                Call(panel, "ChangeTimeType", null, EventArgs.Empty);
                Field<DateTimePicker>(panel, "_startDateTimePicker").Value = start;
                Field<DateTimePicker>(panel, "_endDateTimePicker").Value = end;
            });
            // The generate button sits on the form's inner panel.
            Func<PeriodComputationForm, Button> generate = form => Field<Button>(Field<PerdiodComputationUc>(form, "_perdiodComputationUc"), "_generateSkyButton");

            // Running sky, full days 1-2 March: the engine's skies from sunrise to sunset fill the list.
            var first = open();
            // Sky index 1 is the running sky and period 0 full days, per the comment above.
            choose(first, 1, 0, new DateTime(year, 3, 1), new DateTime(year, 3, 2));
            Ui(() => generate(first).PerformClick());
            // The form hides when its skies are in the grid; more than three rows means the
            // engine's skies have arrived.
            Assert.True(WaitFor(() => !first.Visible && skies.Rows.Count > 3));
            // The new row is left out so every remaining row must be a March sky.
            var rows = Ui(() => skies.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToList());
            Assert.All(rows, r => Assert.Equal("3", r[0]));
            // Only days 1 and 2 appear, in that order.
            Assert.Equal(new[] { "1", "2" }, rows.Select(r => r[1]).Distinct());
            // The window remembers the period type of the last generated list.
            Assert.Equal(M_PERIOD_TYPE.M_PERIOD_TYPE_FULLDAYS, Field<M_PERIOD_TYPE>(window, "_lastSelectedPeriodType"));

            // An end before the start is refused and the list is kept.
            var second = open();
            // Period index 1 is hours per day; the end (5 March) before the start (10 March) must
            // be refused.
            choose(second, 1, 1, new DateTime(year, 3, 10), new DateTime(year, 3, 5));
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            {
                // Posted because the refusal is a modal message box.
                UiLater(() => generate(second).PerformClick());
                Assert.True(WaitFor(() => answerer.Saw(Msg("TL_SkyGenerationDateStartEndIssue"))));
            }
            // The period form stays open after the refusal so the dates can be corrected.
            Assert.True(Ui(() => second.Visible));
            // The list from the first run is untouched: its rows plus the trailing new row.
            Assert.Equal(rows.Count + 1, Ui(() => skies.Rows.Count));
            Ui(() => second.Close());

            // Weather file, hours per day (08:00-18:00) on 1-2 January: unlit hours are dropped unless kept.
            var third = open();
            // Sky index 0 takes its skies from a weather file.
            choose(third, 0, 1, new DateTime(year, 1, 1), new DateTime(year, 1, 2));
            Ui(() =>
            {
                var panel = Field<PerdiodComputationUc>(third, "_perdiodComputationUc");
                // The weather file is injected into the panel's fields in place of its file
                // dialog, and marked ready so Generate accepts it.
                typeof(PerdiodComputationUc).GetField("_meteoFilePath", Private).SetValue(panel, WeatherTests.WriteEpw(folder, 3));
                typeof(PerdiodComputationUc).GetField("_meteoFileReady", Private).SetValue(panel, true);
                generate(third).PerformClick();
            });
            // 19 rows are 18 skies plus the new row, as unlit hours of the two January days are
            // dropped.
            Assert.True(WaitFor(() => !third.Visible && skies.Rows.Count == 19));
            // Row 17, the last sky, falls on 2 January at 16:30.
            Assert.Equal(new[] { "1", "2", "16", "30" }, Row(skies, 17).Take(4));
            Assert.Equal("munich.epw", Data.BatchGenerationForm.MeteoFileName);
        }

        [Fact]
        public void ImportedBatchFillsTheWindowAndProbesBecomeViews()
        {
            var window = OpenWindow(out string folder);
            var views = Field<DataGridView>(window, "_viewListDGV");
            var skies = Field<DataGridView>(window, "_genSkyDataGridView");
            string batch = Path.Combine(folder, "old.dlsb");
            // A batch written by hand with two skies and one view whose jobs are two goals.
            File.WriteAllText(batch, "{ \"BatchDAO\": { \"GlobalDAOPath\": \"house.dlsp\", \"StabilityGoal\": 0.5, \"MinimumNbPass\": 4, \"IndicatorStabilityType\": 2,"
                + " \"IndicatorStability\": 1.0, \"ForceFishEye\": true, \"FishEyeResolution\": { \"x\": 128, \"y\": 128 }, \"SimplifiedDGP\": true, \"PaletteUsed\": 2,"
                + " \"PalettePath\": \"p.dlsc\", \"PeriodType\": 3, \"MeteoFileName\": \"\", \"GenSkyList\": [ \"" + Sky + "\", \"gensky 12 21 10.5 -c -a 48.14 -o -11.58 -m -15\" ],"
                + " \"Views\": [ { \"NamePrefix\": \"Desk\", \"JobsToDo\": [ " + (int)M_RENDERING_GOAL.M_PALETTE_SHOW_CORRECT + ", "
                + (int)M_RENDERING_GOAL.M_PALETTE_SHOW_RADIANCE_ILLUM + " ] } ], \"Probes\": [] } }");
            // Import runs in the background and disables Generate meanwhile, so the test waits for
            // the button and the two sky rows (plus new row).
            Ui(() => Call(window, "ImportBatchFile", batch));
            Assert.True(WaitFor(() => Field<Button>(window, "_generateButton").Enabled && skies.Rows.Count == 3));
            // The file's numbers as the panel shows them, for instance StabilityGoal 0.5 appears
            // as 50 and MinimumNbPass 4 as 4.
            Assert.Equal(new object[] { 4m, 50m, 99.9m, 3, 2, true },
                Ui(() => new object[] { Field<NumericUpDown>(window, "_pixelSampleTextBox").Value, Field<NumericUpDown>(window, "_pixelStabilityTextBox").Value,
                    Field<NumericUpDown>(window, "_indicatorStabilityNumericUpDown").Value, Field<ComboBox>(window, "_stabilityIndicatorComboBox").SelectedIndex,
                    Field<ComboBox>(window, "_paletteComboBox").SelectedIndex,
                    Field<CheckBox>(window, "_simplifiedDGPCheckBox").Checked }));
            // Desk's two jobs tick the second and third goal columns and leave the first clear.
            Assert.Equal(new[] { "Desk", "False", "True", "True" }, Row(views, 0));
            // 10.5 h of the second sky splits into hour 10 and 30 minutes.
            Assert.Equal(new[] { "12", "21", "10", "30" }, Row(skies, 1).Take(4));
            // The file's PeriodType 3 becomes the start-end period type.
            Assert.Equal(M_PERIOD_TYPE.M_PERIOD_TYPE_STARTEND, Field<M_PERIOD_TYPE>(window, "_lastSelectedPeriodType"));

            // A probe list adds one luminance view per probe; Reset views goes back to the saved views.
            string probes = Path.Combine(folder, "points.dlsbplj");
            // Two probes, so two views are added after Entrance and Desk.
            File.WriteAllText(probes, "{ \"ProbeListDAO\": { \"ProbesList\": [ { \"LookPosition\": { \"x\": 1, \"y\": 1, \"z\": 0.85 }, \"LookDirection\": { \"x\": 0, \"y\": 0, \"z\": 1 } },"
                + " { \"LookPosition\": { \"x\": 2, \"y\": 1, \"z\": 0.85 }, \"LookDirection\": { \"x\": 0, \"y\": 0, \"z\": 1 } } ] } }");
            var list = new IBProbeListDAO();
            IBDAOSerializer.STATICLoadProbeData(probes, list);
            Ui(() => Call(window, "AddProbesListToView", list));
            // Added views take the probe file's name as prefix; row 2 is the first added one and
            // gets the first goal only.
            Assert.Equal(new[] { "points-002", "True", "False", "False" }, Row(views, 2));
            Ui(() => Field<Button>(window, "_resetViewsButton").PerformClick());
            // Reset drops the probe views and rebuilds the list from the project's saved views.
            Assert.Equal(new[] { "Entrance", "Desk" }, Ui(() => views.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray()));

            // A file that is not a batch says it can't be opened, and the window is usable again.
            string broken = Path.Combine(folder, "broken.dlsb");
            File.WriteAllText(broken, "not a batch");
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            {
                Ui(() => Call(window, "ImportBatchFile", broken));
                // The failure text here is a fixed string, not a resource.
                Assert.True(WaitFor(() => answerer.Saw("Can't Open File")));
            }
            // A failed import must give back the Generate button.
            Assert.True(WaitFor(() => Field<Button>(window, "_generateButton").Enabled));
        }

        [Fact]
        public void AnalyserParametersAreAddedCheckedAndSaved()
        {
            // This test works in the preferences' analyser folder, not a temp folder.
            var window = OpenWindow(out _);
            string folder = Preferences.GetInstance().AnalyserFolder;
            // Starts from the default parameter file each run so earlier saves do not change the
            // rows checked below.
            File.Copy(Path.Combine(folder, "default-parameter.js"), Path.Combine(folder, "parameter.js"), true);
            // The parameter file is read with the "var" prefix (see LoadFile below), so the
            // default constant declarations are rewritten into that form.
            File.WriteAllText(Path.Combine(folder, "parameter.js"), File.ReadAllText(Path.Combine(folder, "parameter.js")).Replace("const DEFAULT", "var "));
            Ui(() => Field<Button>(window, "_changeExportResultParameter").PerformClick());
            var form = Ui(() => Application.OpenForms.OfType<AnalyserResultParameterForm>().Last(f => f.Visible));
            var panel = Field<AnalyserResultParameterUC>(form, "analyserResultParameterUC1");
            var dgp = Field<DataGridView>(panel, "_dgpLimitDataGridView");
            var time = Field<DataGridView>(panel, "_timeLimitDataGridView");
            // Generate stays disabled while the parameter form is open.
            Assert.False(Ui(() => Field<Button>(window, "_generateButton").Enabled));
            // In the default DGP list the third row, 0.45, is the checked limit.
            Assert.Equal(new[] { "True", "0.45" }, Row(dgp, 2).Take(2));

            // A new DGP value with its colour; the same value again is refused.
            Ui(() => { Field<NumericUpDown>(panel, "_dgpValueToAddNumUpDown").Value = 0.6m; Field<LanteVia.Tools.Generic.ColorPicker>(panel, "_dgpColorPickup").Color = Color.FromArgb(10, 20, 30); });
            Ui(() => Field<Button>(panel, "_addDgpColorButton").PerformClick());
            // The new value appears as row 4 with two decimals and unchecked.
            Assert.Equal(new[] { "False", "0.60" }, Row(dgp, 4).Take(2));
            // Adding a value does not move the limit.
            Assert.Equal("0.45", Ui(() => Field<TextBox>(panel, "_maxDgpValueTextBox").Text)); // the checked row's value
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            {
                UiLater(() => Field<Button>(panel, "_addDgpColorButton").PerformClick());
                Assert.True(WaitFor(() => answerer.Saw(Msg("TL_Value_already_exist"))));
            }
            // The duplicate 0.60 was refused, leaving five rows.
            Assert.Equal(5, Ui(() => dgp.Rows.Count));

            // 7 % of time is added; 10 % becomes the limit; rows go down to two and no further.
            Ui(() => Field<Button>(panel, "_addTimeValueButton").PerformClick());
            Assert.Equal("7 %", Row(time, 2)[1]);
            // The limit is still the default 5 %.
            Assert.Equal("5 %", Ui(() => Field<Control>(panel, "_timeLimitValue").Text));
            // Setting CurrentCell raises no CellClick, so the click handler is called with the
            // same row and column.
            Ui(() => { time.CurrentCell = time.Rows[3].Cells[0]; Call(panel, "_timeLimitDataGridView_CellClick", time, new DataGridViewCellEventArgs(0, 3)); });
            // Only the clicked row stays ticked.
            Assert.Equal(new[] { "False", "False", "False", "True" }, Ui(() => time.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray()));
            Assert.Equal("10 %", Ui(() => Field<Control>(panel, "_timeLimitValue").Text));
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            {
                // Four rows lose row 0 twice to reach two; the third delete is refused with a
                // message, leaving the rows at 7 % and 10 %.
                for (int i = 0; i < 3; i++)
                    Ui(() => { time.CurrentCell = time.Rows[0].Cells[1]; Call(panel, "_timeLimitDataGridView_KeyUp", time, new KeyEventArgs(Keys.Delete)); });
                Assert.True(WaitFor(() => answerer.Saw(Msg("TL_ANALYSER_LIMIT_NB_ELEMENT"))));
            }
            Assert.Equal(2, Ui(() => time.Rows.Count));

            // A colour cell opens the colour dialog; its choice (black, as it opens) recolours the value.
            using (new DialogAnswerer(DialogResult.OK))
            {
                bool picked = false;
                // Column 2 of row 1 is a colour cell; the dialog is answered OK with its starting
                // colour, black, for the 0.40 value.
                UiLater(() => { Call(panel, "_dgpLimitDataGridView_CellClick", dgp, new DataGridViewCellEventArgs(2, 1)); picked = true; });
                Assert.True(WaitFor(() => picked));
            }
            // Deleting the limit row (0.45) makes the first row the limit.
            Ui(() => { dgp.CurrentCell = dgp.Rows[2].Cells[1]; Call(panel, "_dgpLimitDataGridView_KeyUp", dgp, new KeyEventArgs(Keys.Delete)); });
            Assert.Equal(new[] { "True", "0.35" }, Row(dgp, 0).Take(2));

            Ui(() => Field<Button>(panel, "_saveButton").PerformClick());
            Assert.False(Ui(() => form.Visible));
            // Saving closes the form and drops it from the program's form list, which re-enables
            // Generate.
            Assert.DoesNotContain(form, Ui(() => Data.CALROREXFormList.ToArray()));
            Assert.True(Ui(() => Field<Button>(window, "_generateButton").Enabled));
            var saved = new AnalyserParameter();
            saved.LoadFile("parameter.js", "var");
            // The added colour is written as rgb(10,20,30) in quotes.
            Assert.Equal("'rgb(10,20,30)'", saved.CDGPStepValueAndColor["0.60"]);
            // Keys are the remaining DGP values in order, without the deleted 0.45.
            Assert.Equal(new[] { "0.35", "0.40", "0.50", "0.60" }, saved.CDGPStepValueAndColor.Keys);
            // The recoloured value is written in the form shown here, with upper-case RGB.
            Assert.Equal("'RGB(0,0,0)'", saved.CDGPStepValueAndColor["0.40"]);
            // Percentages are stored as fractions: 7 % and 10 % become 0.07 and 0.10.
            Assert.Equal(new[] { "0.07", "0.10" }, saved.CDGPTimeExceedValueAndColor.Keys);
            // The time limit 10 % is saved as 0.1, and the new DGP limit (first row) as 0.35.
            Assert.Equal(0.1f, saved.CDGPEXCEED, 3);
            Assert.Equal(0.35f, saved.CDGPNOK, 3);

            // Reset brings back the defaults, which Save writes over the file.
            Ui(() => Field<Button>(window, "_changeExportResultParameter").PerformClick());
            form = Ui(() => Application.OpenForms.OfType<AnalyserResultParameterForm>().Last(f => f.Visible));
            panel = Field<AnalyserResultParameterUC>(form, "analyserResultParameterUC1");
            // The reopened form reads the saved file: four DGP rows.
            Assert.Equal(4, Ui(() => Field<DataGridView>(panel, "_dgpLimitDataGridView").Rows.Count));
            Ui(() => Field<Button>(panel, "_resetParametersButton").PerformClick());
            // Reset restores the default list, which also has four rows.
            Assert.Equal(4, Ui(() => Field<DataGridView>(panel, "_dgpLimitDataGridView").Rows.Count));
            Assert.Equal(new[] { "0.45", "5 %" }, Ui(() => new[] { Field<TextBox>(panel, "_maxDgpValueTextBox").Text, Field<Control>(panel, "_timeLimitValue").Text }));
            Ui(() => Field<Button>(panel, "_saveButton").PerformClick());
            saved.LoadFile("parameter.js", "var");
            // After saving the defaults, 0.45 is back and the exceed limit is 0.05 again.
            Assert.Equal(new[] { "0.35", "0.40", "0.45", "0.50" }, saved.CDGPStepValueAndColor.Keys);
            Assert.Equal(0.05f, saved.CDGPEXCEED, 3);
        }
    }
}
