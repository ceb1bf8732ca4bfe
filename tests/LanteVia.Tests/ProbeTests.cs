/*
 * Exercise the probe window against the running program. Most facts open a fresh two-view project
 * through OpenProbeWindow, wait for the engine to reach CHECK_LOADING, show the probe window and
 * then act on its toolbar and grid, reading the results back from the grid, the engine wrapper and
 * the user configuration. Toolbar controls are found by name and clicked on the UI thread. Steps
 * that show modal windows are posted with UiLater while a DialogAnswerer answers them. Protected
 * handlers such as OnKeyUp and OnCellContentClick are invoked through reflection to stand in for
 * real input. A few facts test ProbeGridOffsetConfiguration, UserAdvancedConfigurationUtils and
 * the .pts converter directly. Because every fact shares one session, offsets saved by one fact
 * remain for the next, and the offset fact removes its own value first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.CustomConfiguration;
using LanteVia.Tools.Vue;
using Newtonsoft.Json.Linq;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    [Collection("Program")]
    public class ProbeTests
    {
        /// <summary>
        /// A comment line, then one probe per line: three position numbers followed by three normal
        /// numbers; the third probe sits at 5 6 0.85 with normal 1 0 0.
        /// </summary>
        private const string ThreeProbes = "# probes\n1.0 2.0 0.85 0 0 1\n3.5 2.0 0.85 0 0 1\n5 6 0.85 1 0 0";

        // The example project opened in a fresh folder, then Windows > Probe; returns the folder.
        private static string OpenProbeWindow()
        {
            // The project is written before Start, which only launches the program if no session
            // is running yet.
            string project = OpenProjectTests.WriteProject("Probes", "gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15", "Entrance", "Desk");
            string folder = Path.GetDirectoryName(project);
            Start();
            using (new DialogAnswerer(DialogResult.Yes))
            {
                UiLater(() => Data.MainForm.TryLoadDlsp(project));
                // Waits for three things before the probe window is opened: this project is the
                // loaded one, the Windows menu is enabled, and the engine wrapper reports
                // CHECK_LOADING.
                Assert.True(WaitFor(() => Data.ProjectFilename == project && MenuItem("_windowToolStripMenuItem").Enabled
                    && IBRepresentedData.GetInstance().RealEngineState == M_PROGRAM_STATE.CHECK_LOADING));
            }
            Ui(() => MenuItem("_probeToolStripMenuItem").PerformClick());
            // The written project has an empty Probes list, so the grid starts with no rows.
            Assert.True(WaitFor(() => Data.ProbeViewForm.Visible && Grid.Rows.Count == 0));
            return folder;
        }

        /// <summary>
        /// Read again on each access, so it follows whichever ProbeViewForm Data holds at that
        /// moment; it must be read on the UI thread, as the callers do inside Ui and WaitFor.
        /// </summary>
        private static DataGridView Grid { get { return Data.ProbeViewForm.Uc.ProbeDataGridView.View; } }

        private static T ToolBar<T>(string name) where T : Control
        {
            // Only direct children of the toolbar are searched; a wrong name throws at [0] instead
            // of returning null.
            return Ui(() => (T)Data.ProbeViewForm.Uc.ProbeToolBar.Controls.Find(name, false)[0]);
        }

        // The toolbar's import, answering its open dialog with the file.
        private static DialogAnswerer Import(string path)
        {
            // The answerer's timer is already running when the click opens the file dialog, so the
            // dialog is filled with path and accepted; the caller disposes it and can check what
            // it saw.
            var dialogs = new DialogAnswerer(DialogResult.OK, path);
            UiLater(() => ToolBar<Button>("_importButton").PerformClick());
            return dialogs;
        }

        private static void ImportThreeProbes(string folder)
        {
            string pts = Path.Combine(folder, "three.pts");
            File.WriteAllText(pts, ThreeProbes);
            // Positions are shown as two decimals joined by "; ", so the third row reads "5.00;
            // 6.00; 0.85".
            using (Import(pts))
                Assert.True(WaitFor(() => Grid.Rows.Count == 3 && "5.00; 6.00; 0.85".Equals(Grid.Rows[2].Cells[2].Value)));
        }

        private static void Select(params int[] rows)
        {
            Ui(() =>
            {
                // Cleared first, so that only the listed rows end up selected.
                Grid.ClearSelection();
                foreach (int row in rows)
                    Grid.Rows[row].Selected = true;
            });
        }

        [Fact]
        public void ImportedPtsFileListsOneRowPerProbeWithItsPosition()
        {
            string folder = OpenProbeWindow();
            ImportThreeProbes(folder);

            var positions = Ui(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray());
            Assert.Equal(new[] { "1.00; 2.00; 0.85", "3.50; 2.00; 0.85", "5.00; 6.00; 0.85" }, positions);
            // The engine wrapper's count must match the grid, not only the rows shown.
            Assert.Equal(3, Data.ProbeEngineWrapper.GetNbProbe());
        }

        [Fact]
        public void PtsConversionLooksBackAlongTheNormalAndRefusesMalformedFiles()
        {
            // No project is needed here: the converter is called directly, and Ui starts the
            // session if it is not already running.
            string folder = Path.Combine(Path.GetTempPath(), "lv-pts-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string good = Path.Combine(folder, "good.pts");
            File.WriteAllText(good, ThreeProbes);
            // True means the file parsed; the out value is the path of the converted JSON file.
            string converted = Ui(() => { string tmp; Assert.True(Data.FileParser.ConvertDLightToInstantProbeFile(good, out tmp)); return tmp; });

            var probes = (JArray)JObject.Parse(File.ReadAllText(converted))["ProbeListDAO"]["ProbesList"];
            Assert.Equal(3, probes.Count);
            Func<JToken, float[]> v = t => new[] { (float)t["x"], (float)t["y"], (float)t["z"] };
            Assert.Equal(new[] { 5f, 6f, 0.85f }, v(probes[2]["ScenePosition"]));
            Assert.Equal(new[] { 1f, 0f, 0f }, v(probes[2]["SceneNormal"]));
            // LookPosition is the position plus the normal, and LookDirection is the normal
            // reversed: 5 6 0.85 with normal 1 0 0 gives 6 6 0.85, looking along -1 0 0.
            Assert.Equal(new[] { 6f, 6f, 0.85f }, v(probes[2]["LookPosition"]));
            Assert.Equal(new[] { -1f, 0f, 0f }, v(probes[2]["LookDirection"]));

            // A line short of six numbers, a double space, a blank line or a word fails the whole file.
            foreach (string bad in new[] { "1 2 3 0 0", "1 2  3 0 0 1", "1 2 3 0 0 1\n\n4 5 6 0 0 1", "1 2 x 0 0 1" })
            {
                string path = Path.Combine(folder, "bad.pts");
                File.WriteAllText(path, "# probes\n" + bad);
                // The bad text is the assertion message, so a failure names the case.
                Assert.False(Ui(() => { string tmp; return Data.FileParser.ConvertDLightToInstantProbeFile(path, out tmp); }), bad);
            }
        }

        [Fact]
        public void MalformedPtsShowsTheCannotOpenErrorAndImportsNothing()
        {
            string folder = OpenProbeWindow();
            string bad = Path.Combine(folder, "bad.pts");
            // The second line has five numbers, and there is no header line.
            File.WriteAllText(bad, "1.0 2.0 0.85 0 0 1\n3.5 2.0 0.85 0 1\n");
            using (var dialogs = Import(bad))
                Assert.True(WaitFor(() => dialogs.Saw("Can't Open File")));
            // Nothing reaches the engine once the file has been refused.
            Assert.Equal(0, Data.ProbeEngineWrapper.GetNbProbe());
        }

        [Fact]
        public void ExportWritesTheSelectedProbesAndAsksForASelection()
        {
            string folder = OpenProbeWindow();
            ImportThreeProbes(folder);

            using (var dialogs = new DialogAnswerer(DialogResult.OK))
            {
                // With nothing selected, the export button only shows the warning.
                Ui(() => Grid.ClearSelection());
                UiLater(() => ToolBar<Button>("_exportButton").PerformClick());
                Assert.True(WaitFor(() => dialogs.Saw("No probe selected for export")));
            }

            Select(0, 2);
            string json = Path.Combine(folder, "two.dlsbplj");
            using (new DialogAnswerer(DialogResult.OK, json))
            {
                UiLater(() => ToolBar<Button>("_exportButton").PerformClick());
                Assert.True(WaitFor(() => File.Exists(json)));
            }
            // The export leaves this window open; it is closed here because DialogAnswerer only
            // answers modal windows.
            Ui(() => Application.OpenForms.OfType<LanteVia.Vue.Export.ExportDoneForm>().ToList().ForEach(f => f.Close()));
            var probes = (JArray)JObject.Parse(File.ReadAllText(json))["ProbeListDAO"]["ProbesList"];
            // Rows 0 and 2 hold x 1 and x 5; the values are sorted, so the order of the written
            // file does not matter.
            Assert.Equal(new[] { 1f, 5f }, probes.Select(p => (float)p["ScenePosition"]["x"]).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void InvertSelectionThenDeleteRemovesTheSelectedProbes()
        {
            string folder = OpenProbeWindow();
            ImportThreeProbes(folder);

            Select(1);
            // With only row 1 selected, inverting leaves rows 0 and 2 selected.
            Ui(() => ToolBar<Button>("_invertSelection").PerformClick());
            Assert.Equal(new[] { 0, 2 }, Ui(() => Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray()));
            Ui(() => ToolBar<Button>("_deleteButton").PerformClick());

            // The remaining row is the one that was in the middle, at 3.50.
            Assert.True(WaitFor(() => Grid.Rows.Count == 1 && "3.50; 2.00; 0.85".Equals(Grid.Rows[0].Cells[2].Value)));
            Assert.Equal(1, Data.ProbeEngineWrapper.GetNbProbe());
        }
            [Fact]
        public void GrowAndShrinkFromTheToolbarTheNumpadAndTheSizeBox()
        {
            OpenProbeWindow();
            var probes = IBProbeUtils.GetInstance();
            float size = Ui(() => probes.ProbeSize);

            // Grow multiplies the size by 1.25 and shrink divides it back; the comparisons hold to
            // four decimal places.
            Ui(() => ToolBar<Button>("_growProbeButton").PerformClick());
            Assert.Equal(size * 1.25f, Ui(() => probes.ProbeSize), 4);
            Ui(() => ToolBar<Button>("_shrinkProbeButton").PerformClick());
            Assert.Equal(size, Ui(() => probes.ProbeSize), 4);

            // OnKeyUp is protected, so it is invoked through reflection on the form to stand in
            // for the numpad + and - keys.
            MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui(() => keyUp.Invoke(Data.ProbeViewForm, new object[] { new KeyEventArgs(Keys.Add) }));
            Assert.Equal(size * 1.25f, Ui(() => probes.ProbeSize), 4);
            Ui(() => keyUp.Invoke(Data.ProbeViewForm, new object[] { new KeyEventArgs(Keys.Subtract) }));
            Assert.Equal(size, Ui(() => probes.ProbeSize), 4);

            // A size typed in the box is sent to the engine, with a comma or a dot.
            Ui(() => ToolBar<TextBox>("_probeSizeNumericUpDown").Text = "0,25");
            // The comma form is read as 0.25 even though the UI thread's culture is set to en-US
            // by Start.
            Assert.Equal(0.25f, Ui(() => probes.ProbeSize), 4);
            Ui(() => ToolBar<TextBox>("_probeSizeNumericUpDown").Text = "0.4");
            Assert.Equal(0.4f, Ui(() => probes.ProbeSize), 4);
            // Once the size has been sent, the box shows it again with three decimals.
            Assert.True(WaitFor(() => ToolBar<TextBox>("_probeSizeNumericUpDown").Text == "0.400"));
        }

        [Fact]
        public void BlinkAndVisibleBoxesSwitchTheSelectedProbes()
        {
            string folder = OpenProbeWindow();
            ImportThreeProbes(folder);
            // Columns are looked up by name; their indexes feed the click event arguments.
            int blink = Ui(() => Grid.Columns["_blinkColumn"].Index), visible = Ui(() => Grid.Columns["_visibleColumn"].Index);
            // Invoking OnCellContentClick on row 0 stands in for clicking that cell's check box;
            // with rows 0 and 1 selected, both rows switch and row 2 does not.
            MethodInfo contentClick = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // An empty cell counts as false.
            Func<int, bool[]> column = c => Ui(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[c].Value as bool? ?? false).ToArray());

            Select(0, 1);
            Ui(() => contentClick.Invoke(Grid, new object[] { new DataGridViewCellEventArgs(blink, 0) }));
            Assert.True(WaitFor(() => column(blink).SequenceEqual(new[] { true, true, false })));

            Ui(() => contentClick.Invoke(Grid, new object[] { new DataGridViewCellEventArgs(visible, 0) }));
            // Visible starts checked here, so the click turns rows 0 and 1 off and leaves row 2
            // on.
            Assert.True(WaitFor(() => column(visible).SequenceEqual(new[] { false, false, true })));
        }

        [Fact]
        public void MultipleModeSendsGridDirectionAndOffsetAndSingleModeDisablesThem()
        {
            OpenProbeWindow();
            var multi = ToolBar<RadioButton>("_multiProbeSelectRButton");
            var grid = ToolBar<ComboBox>("_multiProbeComboBox");
            var direction = ToolBar<ComboBox>("_gridDirComboBox");
            var offset = ToolBar<ComboBox>("_gridOffsetComboBox");

            // The direction is chosen before multiple mode is turned on, and the fact expects it
            // to reach the engine as FOUR_DIR.
            Ui(() => direction.SelectedIndex = 4);
            Ui(() => multi.Checked = true);
            Assert.Equal(PROBE_GENERATION_TECH.MULTIPLE, Eng.ProbeTech);
            Assert.Equal(PROBE_DIR.FOUR_DIR, Eng.ProbeDir);
            // The grid combo holds M_PROBE_GENERATION_GRID while the engine uses
            // PROBE_GENERATION_GRID, so the two are compared by their numeric values.
            Assert.Equal((int)Ui(() => ((ComboBoxItem<M_PROBE_GENERATION_GRID>)grid.SelectedItem).Value), (int)Eng.ProbeGrid);
            Assert.Equal(Ui(() => ((ComboBoxItem<float>)offset.SelectedItem).Value), Eng.ProbeOffset);
            Assert.True(Ui(() => grid.Enabled && direction.Enabled && offset.Enabled));

            // A grid type is kept in the user configuration.
            Ui(() => grid.SelectedIndex = 0);
            Assert.Equal(PROBE_GENERATION_GRID.SPARSE, Eng.ProbeGrid);
            Assert.Equal(M_PROBE_GENERATION_GRID.GRID_GEN_SPARSE, Data.AdvanceUserConfig.UserConfiguration.ProbeGridType);

            Ui(() => ToolBar<RadioButton>("_singleProbeSelectRButton").Checked = true);
            Assert.Equal(PROBE_GENERATION_TECH.SINGLE, Eng.ProbeTech);
            // Single mode disables all three combos.
            Assert.False(Ui(() => grid.Enabled || direction.Enabled || offset.Enabled));
        }

        [Fact]
        public void AddedOffsetIsInsertedInOrderSelectedAndSaved()
        {
            OpenProbeWindow();
            var offset = ToolBar<ComboBox>("_gridOffsetComboBox");
            var configuration = Data.AdvanceUserConfig.UserConfiguration.ProbeGridOffsetConfiguration;
            Ui(() =>
            {
                // Removes a 0.05 entry that an earlier fact may have saved, resets the selection
                // and rebuilds the combo, so the add below starts from a known list.
                configuration.OffsetArray.RemoveAll(o => o.OffsetValue == 0.05f);
                configuration.SelectedIndex = 0;
                Data.ProbeViewForm.Uc.ProbeToolBar.UpdateGridOffset();
            });
            Func<string[]> captions = () => Ui(() => offset.Items.Cast<object>().Select(i => i.ToString()).ToArray());
            // The count includes the last entry, which opens the add popup.
            int count = captions().Length;

            // The last entry opens the add-offset popup; answered OK with its minimum, 0.05 m.
            using (new DialogAnswerer(DialogResult.OK))
            {
                // Posted without waiting because the popup is modal; OK accepts its minimum of
                // 0.05.
                UiLater(() => offset.SelectedIndex = count - 1);
                Assert.True(WaitFor(() => captions().Length == count + 1));
            }
            // The list stays sorted: with defaults 0, 0.75, 0.8 and so on, 0.05 is inserted at
            // index 1.
            Assert.Equal("0.050 m", captions()[1]);
            Assert.Equal(1, Ui(() => offset.SelectedIndex));
            // UserConfiguration.xml is parsed as JSON, because that is what the program writes
            // into it.
            string saved = File.ReadAllText(Path.Combine(Path.GetDirectoryName(Data.APP_CONFIG_PATH), "UserConfiguration.xml"));
            var savedOffsets = JObject.Parse(saved)["ProbeGridOffsetConfiguration"];
            Assert.Equal(1, (int)savedOffsets["SelectedIndex"]);
            Assert.Equal(0.05f, (float)savedOffsets["OffsetArray"][1]["OffsetValue"]);

            // The same value again is only selected.
            using (new DialogAnswerer(DialogResult.OK))
            {
                // Index 0 is selected first, so that selecting the add entry, now at index count,
                // is a change that opens the popup again.
                Ui(() => offset.SelectedIndex = 0);
                UiLater(() => offset.SelectedIndex = count);
                Assert.True(WaitFor(() => offset.SelectedIndex == 1));
            }
            Assert.Equal(count + 1, captions().Length);

            // Cancelled, the popup leaves the stored offset selected, not the add entry.
            using (var answerer = new DialogAnswerer(DialogResult.Cancel))
            {
                UiLater(() => offset.SelectedIndex = count);
                Assert.True(WaitFor(() => answerer.Seen.Count > 0));
            }
            // Cancel returns the selection to the offset stored as selected, index 1, and adds
            // nothing.
            Assert.True(WaitFor(() => offset.SelectedIndex == 1));
            Assert.Equal(count + 1, captions().Length);
        }

        [Fact]
        public void OffsetListStaysSortedAndAnEqualValueGivesTheFirstIndex()
        {
            // AddElement returns the index where the new element was inserted.
            var offsets = new ProbeGridOffsetConfiguration();
            Assert.Equal(0, offsets.AddElement(new ProbeOffsetSection("1.00 m", 1f)));
            Assert.Equal(0, offsets.AddElement(new ProbeOffsetSection("0.50 m", 0.5f)));
            Assert.Equal(1, offsets.AddElement(new ProbeOffsetSection("0.75 m", 0.75f)));
            // An equal value goes before the existing one and returns the first index, so the list
            // becomes 0.5, 0.75, 0.75, 1.
            Assert.Equal(1, offsets.AddElement(new ProbeOffsetSection("again 0.75 m", 0.75f)));
            Assert.Equal(new[] { 0.5f, 0.75f, 0.75f, 1f }, offsets.OffsetArray.Select(o => o.OffsetValue).ToArray());
            // The selection follows the last insert.
            Assert.Equal(1, offsets.SelectedIndex);
        }

        [Fact]
        public void MissingUserConfigurationIsWrittenWithTheDefaults()
        {
            Start();
            // The folder is created but the file is not, so loading takes the missing-file path.
            string path = Path.Combine(Path.GetTempPath(), "lv-uc-" + Path.GetRandomFileName(), "UserConfiguration.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var utils = new UserAdvancedConfigurationUtils(path);
            using (var dialogs = new DialogAnswerer(DialogResult.OK))
            {
                // Posted because the missing file is reported in a modal window, which the OK
                // answerer closes.
                UiLater(() => utils.LoadConfigutation());
                Assert.True(WaitFor(() => File.Exists(path) && dialogs.Saw("Unable to find configuration file")));
            }
            var saved = JObject.Parse(File.ReadAllText(path));
            // The defaults are seven offsets, from 0 to 1.1.
            Assert.Equal(new[] { 0f, 0.75f, 0.8f, 0.85f, 0.9f, 1f, 1.1f }, saved["ProbeGridOffsetConfiguration"]["OffsetArray"].Select(o => (float)o["OffsetValue"]).ToArray());

            // An offset added after the reset is not among the defaults of the next reset.
            utils.UserConfiguration.ProbeGridOffsetConfiguration.AddElement(new ProbeOffsetSection("0.05 m", 0.05f));
            // Resetting again gives exactly the seven defaults, so adding to the list after a
            // reset does not change the defaults used next time.
            utils.ResetToDefault();
            Assert.Equal(7, utils.UserConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Count);
        }

        [Fact]
        public void ALockedProbeWindowTakesNoUpdateFromTheEngineUntilUnlocked()
        {
            OpenProbeWindow();
            var form = Data.ProbeViewForm;
            // The private timestamp of the last applied update is read through reflection; after
            // the reset below, 0 means no update has run since.
            var ending = typeof(LanteVia.Vue.ProbeView.ProbeViewForm).GetField("_updateEndingTimestamp", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui(() => form.LockProbeUpdate());
            // The wait lets an update posted just before the lock finish, so that it cannot set
            // the timestamp after it is cleared.
            System.Threading.Thread.Sleep(1000); // an update posted just before the lock has run
            Ui(() => ending.SetValue(form, 0L));
            // The engine goes on calling long after the throttle delay of the last update.
            for (int i = 0; i < 3; i++)
                form.UpdateDataFromOutsideThread();
            // The pause leaves time for any posted update to run before the check.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(0L, Ui(() => (long)ending.GetValue(form)));
            Ui(() => form.UnlockProbeUpdate());
            // After unlocking, an update runs and sets the timestamp again.
            Assert.True(WaitFor(() => (long)ending.GetValue(form) != 0L));
        }

        [Fact]
        public void ColourModeWithAnEmptyProbePaletteComputesItFirst()
        {
            // The palette window open while another project opens is dropped, and is built again here.
            OpenProbeWindow();
            // No declines any question asked while the palette window opens.
            using (new DialogAnswerer(DialogResult.No))
            {
                Ui(() => MenuItem("_paletteToolStripMenuItem").PerformClick());
                Assert.True(WaitFor(() => Data.PaletteForm != null && Data.PaletteForm.Visible));
            }
            // Opening the project again leaves no palette window in Data.
            OpenProbeWindow();
            Assert.Null(Ui(() => Data.PaletteForm));

            var mode = ToolBar<ComboBox>("_probeColorMode");
            // Counts the colour map entries of the palette used for probe luminance; 0 means it
            // has not been computed.
            Func<int> probePalette = () => Ui(() => Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette(M_RENDERING_GOAL.REND_PROBE_LUMINANCE).GetColorMap().Count);
            Assert.Equal(0, probePalette());
            using (new DialogAnswerer(DialogResult.No))
            {
                // Posted because choosing a palette mode while the palette is empty opens the
                // palette window and can ask a question first, which No answers.
                UiLater(() => mode.SelectedIndex = 1);
                Assert.True(WaitFor(() => Eng.ProbeColorMode == PROBE_COLOR_SOURCE.PALETTE_LUMINANCE));
            }
            Assert.True(Ui(() => Data.PaletteForm.Visible));
            Assert.True(probePalette() > 0);

            // Index 3 selects the stability palette.
            Ui(() => mode.SelectedIndex = 3);
            Assert.Equal(PROBE_COLOR_SOURCE.PALETTE_STABILITY, Eng.ProbeColorMode);
        }
    }
}
