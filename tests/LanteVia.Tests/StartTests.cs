/*
 * Checks the main window as it stands after start-up, before any project is loaded, and then how
 * the program ends. The start tests read menu items from the UI and read the mapped application
 * configuration from disk to check the licence state, safe mode and the shortcut help text.
 * Start-up arguments are driven by writing DLightSimulator's private argument field by reflection
 * and then calling its private parsing method. The quit test opens a project, refuses the close
 * question once, then quits from the menu and checks that the engine bridge thread ended by
 * itself.
 */
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>Runs first, before any project is opened.</summary>
    [Collection("Start")]
    public class StartTests
    {
        /// <summary>
        /// Opens the configuration file at Data.APP_CONFIG_PATH anew on each call, so a value the
        /// program has just written is read from the file. A missing key gives null rather than an
        /// exception.
        /// </summary>
        private static string ConfigValue(string key)
        {
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Data.APP_CONFIG_PATH }, ConfigurationUserLevel.None);
            return config.AppSettings.Settings[key]?.Value;
        }

        /// <summary>The arguments as DLightSimulator reads them once the window is shown.</summary>
        private static void StartArguments(DLightSimulator simulator, params string[] args)
        {
            // The field must be set before the method runs because PrepareDataFromParameter reads
            // _args; without the SetValue it would parse whatever arguments the simulator already
            // holds. A renamed member makes GetField or GetMethod return null and the call throw.
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(DLightSimulator).GetField("_args", Private).SetValue(simulator, args);
            typeof(DLightSimulator).GetMethod("PrepareDataFromParameter", Private).Invoke(simulator, null);
        }

        /// <summary>
        /// Each of the six menu items must be disabled while no project is open and there is no
        /// licence. The item name is passed as the failure message, so a failing assertion names
        /// the item that was enabled.
        /// </summary>
        [Fact]
        public void MainWindowOpensUnlicensedWithProjectMenusDisabled()
        {
            var simulator = Start();
            Assert.True(Ui(() => simulator.Visible));
            Assert.False(Data.ValidLicense);
            foreach (var name in new[] { "saveToolStripMenuItem", "_exportProjectStripMenuItem", "_generateBatchMenuItem", "_exportAllResultToolStripMenuItem", "_projectOptionToolStripMenuItem", "_windowToolStripMenuItem" })
                Assert.False(Ui(() => MenuItem(name).Enabled), name);
        }

        [Fact]
        public void SafeModeItemTogglesSafeModeAndWritesItToTheConfiguration()
        {
            Start();
            bool before = Data.SafeMode;
            // Clicks twice, expecting first the opposite of the starting value and then the
            // starting value again, so the test leaves the flag and the file as it found them.
            // After each click the flag, the failSafeMode setting (bool.ToString, "True" or
            // "False") and the item's back colour must agree.
            foreach (bool expected in new[] { !before, before })
            {
                Ui(() => MenuItem("_failsafetoolStripMenuItem").PerformClick());
                Assert.Equal(expected, Data.SafeMode);
                Assert.Equal(expected.ToString(), ConfigValue("failSafeMode"));
                Assert.Equal(expected ? Data.EnableColor : SystemColors.Control, Ui(() => MenuItem("_failsafetoolStripMenuItem").BackColor));
            }
        }

        [Fact]
        public void MenuBarFitsTheWindowAndShortcutsShowsAndHidesTheHelpText()
        {
            var simulator = Start();
            // The menus read as words (the keys' own texts), so the last one, Help, lies within the window.
            Assert.Equal("Failsafe mode", Ui(() => MenuItem("_failsafetoolStripMenuItem").Text));
            Assert.True(Ui(() => MenuItem("helpToolStripMenuItem").Bounds.Right <= simulator.ClientSize.Width));
            // The height of the menu strip is taken first. With the help text hidden, the client
            // height equals it, so a larger height after the first click shows the text opened,
            // and the same height after the second click shows it closed.
            int menuHeight = Ui(() => MenuItem("shortcutsToolStripMenuItem").Owner.Height);
            Ui(() => MenuItem("shortcutsToolStripMenuItem").PerformClick());
            Assert.True(Ui(() => simulator.ClientSize.Height) > menuHeight);
            Assert.StartsWith("*Click on the screenshot to navigate*", Ui(() => simulator.Controls.Find("_infoTextBox", true)[0].Text));
            Ui(() => MenuItem("shortcutsToolStripMenuItem").PerformClick());
            Assert.Equal(menuHeight, Ui(() => simulator.ClientSize.Height));
        }

        [Fact]
        public void StartArgumentsSetSafeModeUnwrittenIgnoreUnknownOnesAndReportAMissingProject()
        {
            var simulator = Start();
            // The file value and the flag are kept before any argument is parsed, so the test can
            // later check that --SAFEMODE did not write the file and can restore the flag.
            string written = ConfigValue("failSafeMode");
            bool before = Data.SafeMode;
            // The path lies in a folder this test does not create, so opening it fails and the
            // program shows its can't-open message.
            string missing = Path.Combine(Path.GetTempPath(), "lv-start-missing", "gone.dlsp");
            using (var answerer = new DialogAnswerer(DialogResult.OK))
            {
                Ui(() => StartArguments(simulator, "--SAFEMODE"));
                Assert.True(Data.SafeMode);
                Assert.Equal(Data.EnableColor, Ui(() => MenuItem("_failsafetoolStripMenuItem").BackColor));
                Assert.Equal(written, ConfigValue("failSafeMode"));

                // An unknown argument ends the scan silently: the -f after it is not read.
                Ui(() => StartArguments(simulator, "-unknown", "-f", missing));
                Assert.Empty(answerer.Seen);

                // Safe mode given first does not end the scan: the -f after it is read.
                UiLater(() => StartArguments(simulator, "--SAFEMODE", "-f", missing));
                Assert.True(WaitFor(() => answerer.Saw("Can't Open File")));
            }
            Assert.True(WaitFor(() => simulator.Text == missing)); // once the message is closed
            Assert.True(Ui(() => simulator.Visible));
            // Puts back the starting flag without writing the file and has the main form check
            // safe mode again, so later tests see the state this test started from.
            Data.SetSafeModeWithoutUpdatingAppConf(before);
            Ui(() => Data.MainForm.CheckSafeMode());
        }
    }

    [Collection("Quit")]
    public class QuitTests
    {
        [Fact]
        public void ClosingWhileAProjectRunsAsksAndFileQuitEndsTheProgram()
        {
            Start();
            Assert.True(OpenProjectTests.Open(OpenProjectTests.WriteProject("Last", "gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15", "Door"), 1));
            using (var answerer = new DialogAnswerer(DialogResult.No))
            {
                // With a project open, closing the parent form asks "Close project ?"; answering
                // No must leave the window visible.
                UiLater(() => Data.MainForm.ParentForm.Close());
                Assert.True(WaitFor(() => answerer.Saw("Close project ?")));
            }
            Assert.True(Ui(() => Data.MainForm.ParentForm.Visible));

            using (new DialogAnswerer(DialogResult.Yes))
            {
                UiLater(() => MenuItem("_quitToolStripMenuItem").PerformClick());
                // Start is called again after the quit is queued. The UI thread must then end
                // within 30 seconds, or the window it returns must be disposed.
                var simulator = Start();
                Assert.True(UiThread.Join(30000) || simulator.IsDisposed);
            }
            // The engine bridge thread ended by itself (not killed), so nothing keeps the process alive.
            Assert.Equal(ENGINE_THREAD_STATUS.NONE, Data.EngineBridge.GlobalThreadStatus);
            Assert.False(Data.KillProgramDetected);
        }
    }
}
