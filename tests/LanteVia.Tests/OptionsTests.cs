/*
 * Drives the project options and the Information and Language window of the running program, then
 * checks both the on-screen state and what was written to the program's configuration file.
 * Setting opens that file afresh on each call, so every read sees what is on disk. It can also
 * write a key first. AnswerDialogs starts a UI-thread timer that hands each open modal common
 * dialog to a callback every 100 ms until the returned Stopper is disposed. Because the timer
 * keeps firing while a dialog stays open, callbacks such as ChooseFile must be safe to repeat.
 * Tests that change the language, technique or folders restore them in finally blocks, because
 * later tests share the same program and configuration file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Option.Project;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>
    /// Options ▸ sky box creation, Help ▸ Information and Language (folders, techniques, language).
    /// </summary>
    [Collection("Program")]
    public class OptionsTests
    {
        private static string Setting(string key, string value = null)
        {
            // Mapping the exe configuration onto APP_CONFIG_PATH reads the program's own
            // configuration file rather than the test runner's.
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Data.APP_CONFIG_PATH }, ConfigurationUserLevel.None);
            if (value != null)
            {
                // The key must already exist in appSettings; the indexer gives null for an unknown
                // key, and setting Value on it throws.
                config.AppSettings.Settings[key].Value = value;
                // Modified mode writes back only the settings that changed.
                config.Save(ConfigurationSaveMode.Modified);
            }
            return config.AppSettings.Settings[key].Value;
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            return Ui(() => (T)root.Controls.Find(name, true)[0]);
        }

        /// <summary>
        /// While it lives, answers the file and folder dialogs (managed windows under Mono); other windows are left
        /// alone.
        /// </summary>
        private static IDisposable AnswerDialogs(Action<Form> answer)
        {
            // The timer is created and started on the UI thread, so Tick runs there and the
            // callback can touch dialog controls directly.
            var timer = Ui(() => new System.Windows.Forms.Timer { Interval = 100 });
            timer.Tick += (s, e) =>
            {
                // The matching forms are copied into a list first, because answering can close a
                // dialog and change OpenForms during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().FullName.Contains("CommonDialog")).ToList())
                    answer(form);
            };
            Ui(() => timer.Start());
            return new Stopper(timer);
        }

        /// <summary>Chooses a file in a file dialog: typed into its file-name box, then Open/Save pressed.</summary>
        private static void ChooseFile(Form dialog, string path)
        {
            // Takes the first editable ComboBox of exactly that type, which is the file-name box;
            // the exact type check skips subclassed combo boxes.
            var name = dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
            // The timer can tick again before the dialog closes, and this check stops a second
            // press of Open or Save for the same path.
            if (name.Text != path) // not answered yet
            {
                name.Text = path;
                // The press is posted rather than made inline, so the Tick handler returns before
                // the dialog starts closing.
                dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
            }
        }

        private sealed class Stopper : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer;
            public Stopper(System.Windows.Forms.Timer timer) { _timer = timer; }
            /// <summary>
            /// Disposing on the UI thread stops further ticks.
            /// </summary>
            public void Dispose() { Ui(() => _timer.Dispose()); }
        }

        private static Form OpenInformationAndLanguage()
        {
            Start();
            Ui(() => MenuItem("optionsDuLogicielToolStripMenuItem").PerformClick());
            // SoftwareOptionForm can be null before the menu is used, so it is checked before
            // Visible.
            Assert.True(WaitFor(() => Data.SoftwareOptionForm != null && Data.SoftwareOptionForm.Visible));
            return Ui(() => Data.SoftwareOptionForm);
        }

        [Fact]
        public void SkyBoxMadeOfSixPicturesBecomesTheProjectSkyBox()
        {
            Start();
            string project = OpenProjectTests.WriteProject("Sky", "gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15", "North");
            string folder = Path.GetDirectoryName(project);
            Assert.True(OpenProjectTests.Open(project, 1));
            Ui(() => MenuItem("_projectOptionToolStripMenuItem").PerformClick());
            Assert.True(WaitFor(() => Data.OptionForm != null && Data.OptionForm.Visible));
            var scene = Ui(() => Data.OptionForm.Controls.Find("_sceneOptionUC", true)[0]);
            // While a side picture is being chosen, picture holds its path; once it is null, the
            // callback answers with skybox instead, which is the sky box file dialog.
            string picture = null, skybox = null;
            Directory.CreateDirectory(Path.Combine(folder, "pictures"));   // stored relative to the project

            // First with a picture gone by the time the engine builds the sky box (its error event), then with all six.
            foreach (bool pictureGone in new[] { true, false })
            {
                // The first pass targets missing.dlss, which is expected never to be written.
                skybox = Path.Combine(folder, pictureGone ? "missing.dlss" : "sky.dlss");
                using (AnswerDialogs(dialog => ChooseFile(dialog, picture ?? skybox)))
                {
                    UiLater(() => Find<Button>(scene, "_generateSkyboxButton").PerformClick());
                    Assert.True(WaitFor(() => Application.OpenForms.OfType<SkyBoxCreationForm>().Any(f => f.Visible)));
                    var creation = Ui(() => Application.OpenForms.OfType<SkyBoxCreationForm>().First().UC);
                    var generate = Find<Button>(creation, "_generateSkyBoxButton");
                    foreach (var side in new[] { "North", "South", "East", "West", "Top", "Down" })
                    {
                        // Generate stays disabled until all six sides have a picture.
                        Assert.False(Ui(() => generate.Enabled));
                        // A .ppm, a kind the dialog offers: Mono's file dialog makes thumbnails of .png and other pictures it
                        // lists on a thread of its own, which can deadlock with the dialog closing.
                        picture = Path.Combine(folder, "pictures", side + ".ppm");
                        // An empty file is enough, since the picture only has to exist for the
                        // dialog to offer it.
                        File.WriteAllText(picture, "");
                        var box = Find<TextBox>(creation, "_" + side.ToLower() + "PictureTextBox");
                        UiLater(() => Find<Button>(creation, "_select" + side + "PictureButton").PerformClick());
                        // The box shows the path relative to the project folder with a forward
                        // slash, for example "pictures/North.ppm".
                        Assert.True(WaitFor(() => box.Text == "pictures/" + side + ".ppm"));
                    }
                    Assert.True(Ui(() => generate.Enabled));

                    // Removes Down.ppm, the last side chosen, after the dialog has accepted it but
                    // before generation.
                    if (pictureGone)
                        File.Delete(picture);
                    // Clearing picture switches the dialog callback over to the sky box path for
                    // the next dialog.
                    picture = null;
                    UiLater(() => generate.PerformClick());
                    // The creation form closes in both passes, including the failing one.
                    Assert.True(WaitFor(() => !Application.OpenForms.OfType<SkyBoxCreationForm>().Any()));
                }
                // After the failed pass, the project's sky box path stays empty; after the second
                // pass, it is the full sky.dlss path.
                Assert.Equal(pictureGone ? "" : skybox, Ui(() => Find<TextBox>(scene, "_skyboxPathTextBox").Text));
                Assert.Equal(pictureGone ? "" : skybox, Data.BaseDataRepresentation.SkyboxPath());
                // The file exists only when generation succeeded, so missing.dlss is absent and
                // sky.dlss is present.
                Assert.NotEqual(pictureGone, File.Exists(skybox));
            }
            // skybox still names sky.dlss from the last pass, and the file records each side
            // relative to the project.
            Assert.Contains("\"Down\": \"pictures/Down.ppm\"", File.ReadAllText(skybox)); // pictures relative to the project
            Ui(() => Data.OptionForm.Close());
        }

        [Fact]
        public void LanguageFromTheWindowOrMinusLSetsTheCultureWritesTheConfigurationAndRetranslatesOpenWindows()
        {
            // The simulator instance is kept for the reflection calls on its private members
            // below.
            var simulator = Start();
            var form = OpenInformationAndLanguage();
            var help = MenuItem("helpToolStripMenuItem");
            try
            {
                foreach (var way in new[] { "radio", "-l" })
                    foreach (var language in new[] { "fr-FR", "en-EN" })
                    {
                        // Both titles are set to "-" first, so the assertions below prove that the
                        // texts were set again.
                        Ui(() => { form.Text = "-"; help.Text = "-"; });
                        string culture = Ui(() =>
                        {
                            if (way == "-l") // the start arguments, as the main window reads them once shown
                            {
                                // Sets the start arguments to "-l" with the two-letter code, for
                                // example "fr", and runs the parameter handling through
                                // reflection.
                                typeof(DLightSimulator).GetField("_args", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(simulator, new[] { "-l", language.Substring(0, 2) });
                                typeof(DLightSimulator).GetMethod("PrepareDataFromParameter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(simulator, null);
                            }
                            else
                                Find<RadioButton>(form, language == "fr-FR" ? "_frenchRadioButton" : "_englishRadioButton").PerformClick();
                            // The culture is read on the UI thread, where the change was made.
                            return Thread.CurrentThread.CurrentCulture.Name;
                        });

                        Assert.StartsWith(language.Substring(0, 2), culture); // "en-EN" is "en" under Mono
                        // The configuration holds the full name, such as "fr-FR", even when -l was
                        // given only "fr".
                        Assert.Equal(language, Setting("language"));
                        Assert.Equal(language, MultiLanguageTool.GetInstance().ActualCulture);
                        // The same English titles are expected after every change, so this checks
                        // that the "-" placeholders were replaced.
                        Assert.Equal("License information & language", Ui(() => form.Text));
                        Assert.Equal("Help", Ui(() => help.Text));
                    }
            }
            finally
            {
                // Leaves the program in English for the tests that follow.
                Ui(() => MultiLanguageTool.GetInstance().ChangeCultureFromValue("en-EN"));
                Ui(() => form.Close());
            }
        }

        [Fact]
        public void TechniqueRadiosSwitchTheEngineAndWriteTheConfiguration()
        {
            var form = OpenInformationAndLanguage();
            try
            {
                foreach (var technique in new[] { "move", "denoizer" })
                {
                    // The move technique is checked through the fast rendering type, and the
                    // denoizer through the denoizing type.
                    Func<bool> engineOnCpu = () => technique == "move"
                        ? Data.ViewsWrapper.GetFastRenderingType() == M_FAST_RENDERING_TYPE.FAST_RENDERING_CPU
                        : Data.ViewsWrapper.GetDenoizingType() == M_DENOIZING_TYPE.DENOISING_TYPE_CPU;
                    for (int i = 0; i < 2; i++) // to the other technique and back
                    {
                        var cpu = Find<RadioButton>(form, "_" + technique + "CPURadio");
                        // Picks the radio opposite to the current one, so two iterations switch
                        // away and then back to the starting state.
                        bool toCpu = !Ui(() => cpu.Checked);
                        Ui(() => Find<RadioButton>(form, "_" + technique + (toCpu ? "CPU" : "GPU") + "Radio").PerformClick());
                        Assert.Equal(toCpu, engineOnCpu());
                        // The configuration stores the choice as "True" or "False" under
                        // move_technic or denoize_technic.
                        Assert.Equal(toCpu.ToString(), Setting(technique == "move" ? "move_technic" : "denoize_technic"));
                    }
                    // A click on the radio already checked leaves the engine as it is.
                    bool onCpu = engineOnCpu();
                    Ui(() => Find<RadioButton>(form, "_" + technique + (onCpu ? "CPU" : "GPU") + "Radio").PerformClick());
                    Assert.Equal(onCpu, engineOnCpu());
                }
            }
            finally
            {
                Ui(() => form.Close());
            }
        }

        [Fact]
        public void ChosenDataAndResultsFoldersAreStoredRelativeToTheProgram()
        {
            var form = OpenInformationAndLanguage();
            var pathConfiguration = Find<Control>(form, "_pathConfiguration");
            // The window's own folder dialog, to answer it with the chosen folder.
            var folderDialog = (FolderBrowserDialog)pathConfiguration.GetType().GetField("_folderBrowserDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pathConfiguration);
            // The program folder is the base that the stored relative folders are resolved
            // against.
            string program = Ui(() => Find<TextBox>(form, "_executablePathDirectoryTextBox").Text);
            // The current settings and engine paths are saved for the finally block.
            var before = new[] { Setting("dataFileDirectory"), Setting("ExportDirectory"), Data.BaseDataRepresentation.DataFilePath(), Data.BaseDataRepresentation.ExportFilePath() };
            try
            {
                foreach (var folder in new[] { "dataFile", "export" })
                {
                    // A fresh temporary folder per pass, so each choice is a new, known path.
                    string chosen = Path.Combine(Path.GetTempPath(), "lv-options-" + Path.GetRandomFileName());
                    Directory.CreateDirectory(chosen);
                    var box = Find<TextBox>(form, "_" + folder + "DirectoryTextBox");
                    var label = Find<Label>(form, "_" + folder + "DirectoryLabel");
                    string key = folder == "export" ? "ExportDirectory" : "dataFileDirectory";
                    using (AnswerDialogs(dialog => { folderDialog.SelectedPath = chosen; dialog.DialogResult = DialogResult.OK; }))
                    {
                        // A click on the folder's label (Label has no PerformClick); the handler stores the folder last in the configuration.
                        UiLater(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty }));
                        // Resolves the stored relative value against the program folder, dropping
                        // any trailing '/' before comparing it with chosen.
                        Assert.True(WaitFor(() => Path.GetFullPath(Path.Combine(program, Setting(key))).TrimEnd('/') == chosen));
                    }
                    string shown = Ui(() => box.Text);
                    // The box, the configuration and the engine all hold the same relative string.
                    Assert.Equal(shown, Setting(key));
                    Assert.Equal(shown, folder == "export" ? Data.BaseDataRepresentation.ExportFilePath() : Data.BaseDataRepresentation.DataFilePath());

                    // Again, cancelled: the dialog opened at that folder, the box and configuration keep it, the engine
                    // gets it as an absolute path.
                    string opened = null;
                    using (AnswerDialogs(dialog => { opened = folderDialog.SelectedPath; dialog.DialogResult = DialogResult.Cancel; }))
                    {
                        UiLater(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty }));
                        // Waits until the callback has run and no modal form is left open.
                        Assert.True(WaitFor(() => opened != null && !Application.OpenForms.Cast<Form>().Any(f => f.Modal)));
                    }
                    Assert.Equal(chosen, opened);
                    Assert.True(WaitFor(() => opened == (folder == "export" ? Data.BaseDataRepresentation.ExportFilePath() : Data.BaseDataRepresentation.DataFilePath())));
                    Assert.Equal(new[] { shown, shown }, new[] { Ui(() => box.Text), Setting(key) });
                }
            }
            finally
            {
                Ui(() => form.Close());
                // Empty strings replace nulls, because a null value makes Setting only read.
                Setting("dataFileDirectory", before[0] ?? "");
                Setting("ExportDirectory", before[1] ?? "");
                // Puts the engine's data and export paths back as they were before the test.
                Data.BaseDataRepresentation.DataFilePath(before[2]);
                Data.BaseDataRepresentation.ExportFilePath(before[3]);
            }
        }
    }
}
