/*
 * Drives the material window of one shared program session through its controls, found by name,
 * and checks the results against materiallib.json next to the app config and against the model
 * files on disk. WriteProject builds a small project whose .rif model has two layers. OpenManager
 * loads that project through the main form and opens Windows > Material. Answerer closes each
 * modal dialog from a UI timer and records its text, so button clicks that raise prompts or
 * messages can finish. The last tests call MaterialUIDefinition and MaterialManager directly to
 * check parsing, the reflectance formulas and library bookkeeping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.Vue.DataGridCells;
using LanteVia.Vue.Material;
using Newtonsoft.Json;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>Windows > Material: libraries, material description, the project's layers, previews.</summary>
    [Collection("Program")]
    public class MaterialTests
    {
        /// <summary>
        /// The library file sits in the app config's folder. Assertions read it from disk, so they
        /// see what the manager has written rather than its in-memory state.
        /// </summary>
        private static string JsonPath { get { return Path.Combine(Path.GetDirectoryName(Data.APP_CONFIG_PATH), "materiallib.json"); } }

        /// <summary>
        /// Reads and deserializes the whole file on every call, so each assertion sees the file as
        /// it is at that moment. It throws if the file does not exist.
        /// </summary>
        private static Dictionary<string, MaterialLibrary> Json()
        {
            return JsonConvert.DeserializeObject<Dictionary<string, MaterialLibrary>>(File.ReadAllText(JsonPath));
        }

        /// <summary>
        /// GetRandomFileName gives an 8.3 name, so 11 characters remain after the dot is removed
        /// and six can always be taken. For example, "lib" becomes something like "libk3f9a2",
        /// which keeps library names in the persisted JSON from colliding between runs.
        /// </summary>
        private static string Unique(string prefix) { return prefix + Path.GetRandomFileName().Replace(".", "").Substring(0, 6); }

        // A project whose model is a .rif with two layers: "wall" has the material "grey", "floor" none.
        private static string WriteProject()
        {
            // Each call uses a new temporary folder, so projects from earlier tests are never
            // reused.
            string folder = Path.Combine(Path.GetTempPath(), Unique("lv-material-"));
            string model = Path.Combine(folder, "model");
            Directory.CreateDirectory(model);
            // The leading "#" line is a comment in the rif. After Apply the rif is expected
            // without it, as the assertion on the rewritten rif shows.
            File.WriteAllText(Path.Combine(model, "scene.rif"), "# two layers\nmaterial = materials.rad\nscene = wall.rad\nscene = floor.rad\n");
            // Defines "grey" as a plastic with an RGB of 0.5 and makes "wall" an alias of it. This
            // is why the grid first shows wall with grey and floor with no material.
            File.WriteAllText(Path.Combine(model, "materials.rad"), "void plastic grey\n0\n0\n5 0.5 0.5 0.5 0 0\n\nvoid alias wall grey\n");
            // The wall polygon uses "grey" as its modifier, while the floor polygon uses "void".
            File.WriteAllText(Path.Combine(model, "wall.rad"), "grey polygon w1\n0\n0\n12 0 0 0 1 0 0 1 0 1 0 0 1\n");
            File.WriteAllText(Path.Combine(model, "floor.rad"), "void polygon f1\n0\n0\n12 0 0 0 1 0 0 1 1 0 0 1 0\n");
            string project = Path.Combine(folder, "layers.dlsp");
            // Two views, so that opening another file later does not ask about closing the last view.
            string view = "{ \"Name\": \"Hall\", \"Goal\": 1, \"CameraType\": 0, \"ToneMapping\": 3, \"Exposure\": 0, \"Position\": { \"x\": 0, \"y\": -5, \"z\": 1.6 },"
                + " \"Target\": { \"x\": 0, \"y\": 0, \"z\": 1.6 }, \"Up\": { \"x\": 0, \"y\": 0, \"z\": 1 }, \"FovX\": 60, \"FovY\": 45, \"Compass\": 0 }";
            // ModelPath is relative to the .dlsp file's folder, which matches the "model"
            // subfolder created above.
            File.WriteAllText(project, "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"Layers\", \"ModelPath\": \"model/scene.rif\", \"SkyBoxPath\": \"\","
                + " \"Sky\": \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", \"Views\": [ " + view + ", " + view.Replace("Hall", "Stairs") + " ], \"SavedViews\": [], \"Probes\": [] },"
                + " \"WindowDAO\": { \"Width\": 64, \"Height\": 48, \"ColorResolution\": 4 }, \"HardwareDAO\": { \"PalettePath\": \"\" } } }");
            return project;
        }

        // Opens the project as the user does, then Windows > Material.
        private static MaterialManagerUC OpenManager(string project)
        {
            // Start, Ui, UiLater, WaitFor and MenuItem come from ProgramSession through the static
            // using. Because the class is in the "Program" collection, its tests run one after
            // another against the same session.
            Start();
            // Dialogs raised while the project loads are answered Yes, as long as this
            // DialogAnswerer is in scope.
            using (new DialogAnswerer(DialogResult.Yes))
            {
                // An earlier test in the same session may have left the material form visible, so
                // it is hidden before a new project loads.
                if (Data.MaterialManagerForm != null)
                    Ui(() => Data.MaterialManagerForm.Hide());
                // The load is queued without waiting for it to finish. Completion is judged by the
                // poll below.
                UiLater(() => Data.MainForm.TryLoadDlsp(project));
                // Loading counts as done once both views of the written project are open and the
                // Window menu is enabled again.
                Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 2 && MenuItem("_windowToolStripMenuItem").Enabled));
            }
            // Shows the form again so that it picks up the newly loaded project's layers.
            Reopen();
            // Controls.Find searches nested controls. Indexing [0] throws if no control has that
            // name.
            return Ui(() => (MaterialManagerUC)Data.MaterialManagerForm.Controls.Find("_generationUc", true)[0]);
        }

        // Windows > Material (again): the form reloads the project's data when it shows.
        private static void Reopen()
        {
            // The form is hidden first so that the menu click really shows it, and its data is
            // reloaded only when it shows.
            Ui(() => { if (Data.MaterialManagerForm != null) Data.MaterialManagerForm.Hide(); });
            Ui(() => MenuItem("_materialToolStripMenuItem").PerformClick());
            // With a freshly written project, the first layer is wall, so the preview awaited is
            // grey.
            Assert.True(WaitFor(() => Data.MaterialManagerForm != null && Data.MaterialManagerForm.Visible));
            // The first layer's material is selected and its preview made.
            WaitForPreview(Find<MaterialDescriptionUC>(Data.MaterialManagerForm, "_materialDescriptionUC"), "grey");
        }

        // The description shows the selected material's preview.
        private static string WaitForPreview(MaterialDescriptionUC description, string mat)
        {
            var pic = Find<PictureBox>(description, "_materialPictureBox");
            // A null ImageLocation counts as empty. The match ends in "/" plus the name, so "grey"
            // matches ".../grey.png", and a material whose name merely ends in "grey" does not.
            // Previews are rendered in the background, hence the 30-second limit.
            Assert.True(WaitFor(() => (pic.ImageLocation ?? "").EndsWith("/" + mat + ".png"), 30000));
            // Returns the full location so that callers can find the library's preview folder from
            // it.
            return Ui(() => pic.ImageLocation);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Throws if no control has the name, or if the control found is not of type T.
            return Ui(() => (T)parent.Controls.Find(name, true)[0]);
        }

        private static void Click(Control parent, string button) { Ui(() => Find<Button>(parent, button).PerformClick()); }

        private static string[] Row(DataGridView grid, int i)
        {
            // Returns the row header first, then each cell. Convert.ToString turns a null value
            // into "". Judging by the later assertions, a row reads [modified marker "*", enabled,
            // visible, layer, library, material]. Hide sets the third entry to False, and Disable
            // sets the second to False.
            return Ui(() => new[] { Convert.ToString(grid.Rows[i].HeaderCell.Value) }.Concat(grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))).ToArray());
        }

        private static void Select(TreeView tree, string lib, string mat = null)
        {
            Ui(() =>
            {
                // First throws if the library node does not exist. A null mat selects the library
                // node itself.
                TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == lib);
                // Only direct children of the library node are searched for the material.
                tree.SelectedNode = mat == null ? node : node.Nodes.Cast<TreeNode>().First(n => n.Text == mat);
            });
        }

        /// <summary>
        /// Selection is cleared first so that attach, hide, show and disable act on row i alone.
        /// </summary>
        private static void SelectRow(DataGridView grid, int i) { Ui(() => { grid.ClearSelection(); grid.Rows[i].Selected = true; }); }

        // Selects a material and waits for its preview (a sphere rendered by CLauncher.exe) in the description.
        private static string SelectAndPreview(MaterialManagerUC uc, string lib, string mat)
        {
            // Selecting a tree node loads that material into the description, which then renders
            // its preview.
            Select(Find<TreeView>(uc, "_materialTree"), lib, mat);
            return WaitForPreview(Find<MaterialDescriptionUC>(uc, "_materialDescriptionUC"), mat);
        }

        // Answers each modal window while it lives: a name prompt takes the next name (null = Cancel), a question Yes,
        // a message OK; keeps what they showed.
        private sealed class Answerer : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer created and started on the UI thread. Its Tick still runs
            /// while a modal dialog's message loop blocks the button click that opened it.
            /// </summary>
            private readonly Timer _timer;
            /// <summary>
            /// Names are handed out in the order given, one to each prompt showing.
            /// </summary>
            private readonly Queue<string> _names;
            /// <summary>
            /// Forms already answered during their current showing.
            /// </summary>
            private readonly HashSet<Form> _answered = new HashSet<Form>();
            /// <summary>
            /// Each entry is the form title followed by the text of each top-level control, all
            /// joined with "|".
            /// </summary>
            public readonly List<string> Seen = new List<string>();

            public Answerer(params string[] names)
            {
                _names = new Queue<string>(names);
                _timer = Ui(() => new Timer { Interval = 100 });
                _timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot because setting DialogResult below closes forms,
                    // which changes Application.OpenForms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Once per showing (a prompt is shown again after a refused name).
                        if (!_answered.Add(form))
                            continue;
                        // Dropping the form once it hides lets the same prompt be answered again
                        // if it is shown again.
                        form.VisibleChanged += (o, a) => { if (!form.Visible) _answered.Remove(form); };
                        var prompt = form as TextBoxPopUp;
                        // Only prompts take a name. An empty queue yields null, which cancels the
                        // prompt.
                        string name = prompt != null && _names.Count > 0 ? _names.Dequeue() : null;
                        // Locked because Count reads Seen from the test's thread while Tick adds
                        // to it on the UI thread.
                        lock (Seen) Seen.Add(form.Text + "|" + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text)));
                        if (prompt != null && name != null)
                            prompt.TextBox.Text = name;
                        // Setting DialogResult on a modal form closes it. A prompt with a name
                        // gets OK and one without gets Cancel, a YesNoPopUp gets Yes, and any
                        // other dialog gets OK.
                        form.DialogResult = prompt != null ? (name == null ? DialogResult.Cancel : DialogResult.OK) : form is YesNoPopUp ? DialogResult.Yes : DialogResult.OK;
                    }
                };
                Ui(() => _timer.Start());
            }

            /// <summary>
            /// Matches substrings. For example, "Please name your new material|" counts each
            /// showing of that prompt, because its title is followed by the separator.
            /// </summary>
            public int Count(string text) { lock (Seen) return Seen.Count(s => s.Contains(text)); }
            /// <summary>
            /// Only stops the timer. The Tick handler stays attached, but it no longer fires.
            /// </summary>
            public void Dispose() { Ui(() => _timer.Stop()); }
        }

        [Fact]
        public void WindowsMaterialOpensTheBundledLibrariesAndTheProjectLayers()
        {
            var uc = OpenManager(WriteProject());
            var tree = Find<TreeView>(uc, "_materialTree");
            var grid = Find<DataGridView>(uc, "_layerMaterialDataGridView");
            string[] libs = Ui(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            // xUnit's Subset checks that its second set lies inside the first, so the four bundled
            // libraries must all be present while others may also exist.
            Assert.Subset(new HashSet<string>(libs), new HashSet<string> { "k_and_e", "leed_lm83", "radiance", "ral" });
            Assert.Contains("white_plastic", Ui(() => tree.Nodes.Cast<TreeNode>().First(n => n.Text == "radiance").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            // The project's own materials come last; its layers: wall with its material, floor without one (disabled, hidden).
            Assert.Equal("Project material", libs.Last());
            Assert.Equal(new[] { "grey" }, Ui(() => tree.Nodes[tree.Nodes.Count - 1].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            Assert.Equal(2, Ui(() => grid.Rows.Count));
            // For row 0 (wall), the empty header means unmodified, then enabled, visible, the
            // name, " --- " in the library column, and its material grey.
            Assert.Equal(new[] { "", "True", "True", "wall", " --- ", "grey" }, Row(grid, 0));
            // Row 1 (floor) has no material, so both the library and material columns show " ---
            // ".
            Assert.Equal(new[] { "", "False", "False", "floor", " --- ", " --- " }, Row(grid, 1));
            Ui(() => Data.MaterialManagerForm.Hide());
        }

        [Fact]
        public void LibraryToolbarWritesEachChangeToTheLibraryFile()
        {
            var uc = OpenManager(WriteProject());
            var tree = Find<TreeView>(uc, "_materialTree");
            string lib = Unique("lib"), renamed = lib + "b";
            // The queue is used as follows. The first add takes lib. The second add takes lib,
            // which is refused, and then null cancels the prompt shown again. The first material
            // add takes "", which asks again, then "re d", which becomes "red". The second
            // material add takes "red", which is refused, then null. The library rename takes
            // renamed. The copy rename takes "red", which is refused, then null. That gives four
            // material-name prompts in all.
            using (var answers = new Answerer(lib, lib, null, "", "re d", "red", null, renamed, "red", null))
            {
                // A new library; the same name again is refused.
                Click(uc, "_addLibraryButton");
                // A library made from the toolbar is stored with the type attribute "user".
                Assert.Equal("user", Json()[lib].Attribute["type"]);
                Click(uc, "_addLibraryButton");
                Assert.Equal(1, answers.Count("Material library already exist"));
                // A material in it: an empty name asks again, a space is dropped, an existing name is refused.
                Select(tree, lib);
                Click(uc, "_addButton");
                // A new material starts as a plastic with an RGB of 0.4 and both other values at
                // 0, named as typed without the space.
                Assert.Equal("void plastic red\n0\n0\n5 0.4 0.4 0.4 0 0\n", Json()[lib].MaterialDict["red"].Value);
                Select(tree, lib);
                Click(uc, "_addButton");
                Assert.Equal(1, answers.Count("Material name already exist"));
                Assert.Equal(4, answers.Count("Please name your new material|"));
                // After the refused add, the library still holds only "red".
                Assert.Single(Json()[lib].MaterialDict);
                // Rename the library, copy its material (preview included), delete the copy, then the library.
                Select(tree, lib);
                Click(uc, "_renameButton");
                Assert.False(Json().ContainsKey(lib));
                Assert.Equal("red", Json()[renamed].MaterialDict.Keys.Single());
                // The preview path returned here locates the library's preview folder, which is
                // used for the checks on the copy and on deletion.
                string preview = SelectAndPreview(uc, renamed, "red");
                Click(uc, "_copyButton");
                // The copy keeps the original's order in the dictionary and gets the suffix
                // "-copy". Its definition is renamed as well.
                Assert.Equal(new[] { "red", "red-copy" }, Json()[renamed].MaterialDict.Keys.ToArray());
                Assert.Equal("void plastic red-copy\n0\n0\n5 0.4 0.4 0.4 0 0\n", Json()[renamed].MaterialDict["red-copy"].Value);
                // The copy's preview is written next to the original's, under the copy's name.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(preview), "red-copy.png")));
                Select(tree, renamed, "red-copy");
                // Renaming the copy to a name in use is refused and asked again (then cancelled).
                Click(uc, "_renameButton");
                Assert.Equal(2, answers.Count("Material name already exist"));
                Assert.Equal(new[] { "red", "red-copy" }, Json()[renamed].MaterialDict.Keys.ToArray());
                // Delete raises a question, which the Answerer answers with Yes.
                Click(uc, "_deleteButton");
                Assert.Equal(new[] { "red" }, Json()[renamed].MaterialDict.Keys.ToArray());
                Select(tree, renamed);
                Click(uc, "_deleteButton");
                Assert.False(Json().ContainsKey(renamed));
                // Deleting the library also removes its preview folder.
                Assert.False(Directory.Exists(Path.GetDirectoryName(preview)));
            }
            Ui(() => Data.MaterialManagerForm.Hide());
        }

        [Fact]
        public void DescriptionEditsTheDefinitionAndChecksTheAdvancedText()
        {
            string lib = Unique("lib");
            // The library is added through the singleton before the project opens, so the
            // manager's tree already lists it.
            Start();
            Ui(() =>
            {
                MaterialManager mm = MaterialManager.GetInstance();
                var library = new MaterialLibrary { Name = lib, Id = mm.GetNewLibId() };
                library.Attribute.Add("type", "user");
                mm.AddMaterialLib(lib, library);
                // Starts as a plastic with an RGB of 0.5, so the basic tab's reflectance reads 0.5
                // below.
                mm.AddMaterialToLib(new Material { Name = "paint", MaterialLibId = library.Id, Value = "void plastic paint\n0\n0\n5 0.5 0.5 0.5 0 0\n" }, library);
            });
            var uc = OpenManager(WriteProject());
            string preview = SelectAndPreview(uc, lib, "paint");
            Assert.True(File.Exists(preview));
            // A language change retranslates the window that shows the material.
            Assert.True(Ui(() => LanteVia.Tools.MultiLanguage.MultiLanguageTool.GetInstance().ChangeCultureFromValue("en-EN")));
            Assert.Equal(lib, Ui(() => Find<Label>(uc, "_materialLibNameLabel").Text));
            var text = Find<RichTextBox>(uc, "_materialDefinitionTextBox");
            var basic = Find<BasicMaterialDefinitionUC>(uc, "_interactivDefinitionUc");
            Assert.Equal(0.5m, Ui(() => Find<NumericUpDown>(basic, "_reflectanceFactNUD").Value));
            using (var answers = new Answerer())
            {
                // Basic tab: a colour (picked in the colour window) and a reflectance give the definition; Apply keeps it.
                var picker = Find<ColorPickerControl>(basic, "_colorPicker");
                Ui(() =>
                {
                    picker.Color = System.Drawing.Color.FromArgb(255, 0, 0);
                    // OnClick is protected, so it is invoked through reflection. The colour window
                    // it opens is closed by the Answerer, and the picker keeps the red set just
                    // before.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { EventArgs.Empty });
                });
                Assert.Equal("void plastic paint\n0\n0\n5 1 0 0 0 0\n", Ui(() => text.Text));
                // A pure red (1, 0, 0) gives a reflectance of 0.265, the same value the formula
                // check further down finds.
                Assert.Equal(0.265m, Ui(() => Find<NumericUpDown>(basic, "_reflectanceFactNUD").Value));
                // Setting the reflectance replaces the colour with a grey of that value in all
                // three channels, as the next assertion shows.
                Ui(() => Find<NumericUpDown>(basic, "_reflectanceFactNUD").Value = 0.3m);
                Assert.Equal("void plastic paint\n0\n0\n5 0.3 0.3 0.3 0 0\n", Ui(() => text.Text));
                Click(uc, "_applyModificationButton");
                // Apply writes the definition to the library file. It is polled because the save
                // and preview run in the background.
                Assert.True(WaitFor(() => Json()[lib].MaterialDict["paint"].Value.Contains("5 0.3 0.3 0.3 0 0"), 30000));
                WaitForPreview(Find<MaterialDescriptionUC>(uc, "_materialDescriptionUC"), "paint");
                // The type: transparent (glass) keeps the colour and gives the transmittance.
                Ui(() => Find<ComboBox>(basic, "_materialTypeComboBox").SelectedIndex = 1);
                Assert.Equal("void glass paint\n0\n0\n3 0.3 0.3 0.3\n", Ui(() => text.Text));
                // A grey of 0.3 gives a transmittance of about 0.275, a ratio of roughly 0.917.
                // Glass at 0.5 gives 0.4585, the same ratio.
                Assert.Equal(0.275, (double)Ui(() => Find<NumericUpDown>(basic, "_transmittanceFactNUD").Value), 3);
                Assert.False(Ui(() => Find<NumericUpDown>(basic, "_reflectanceFactNUD").Enabled));
                // Advanced tab: a definition is checked before it is kept.
                foreach (var wrong in new[] { "void plastic paint\n0\n0\n5 0.3 0.3 0.3\n", "void wood paint\n0\n0\n5 0.3 0.3 0.3 0 0\n", "void plastic other\n0\n0\n5 0.3 0.3 0.3 0 0\n" })
                {
                    Ui(() => text.Text = wrong);
                    Click(uc, "_applyModificationButton");
                }
                Assert.Equal(1, answers.Count("You must select a valid format for materials."));
                Assert.Equal(1, answers.Count("You can't generate known material"));
                Assert.Equal(1, answers.Count("You can't change material name"));
                // None of the refused texts was written, so the file keeps the earlier grey of
                // 0.3.
                Assert.Contains("5 0.3 0.3 0.3 0 0", Json()[lib].MaterialDict["paint"].Value);
                // A valid edit with uneven channels and a specular value of 0.05 is stored exactly
                // as typed.
                Ui(() => text.Text = "void plastic paint\n0\n0\n5 0.2 0.1 0 0.05 0\n");
                Click(uc, "_applyModificationButton");
                Assert.True(WaitFor(() => Json()[lib].MaterialDict["paint"].Value == "void plastic paint\n0\n0\n5 0.2 0.1 0 0.05 0\n", 30000));
            }
            Ui(() => Data.MaterialManagerForm.Hide());
            // Removes the library so that it does not persist in the JSON for later runs.
            Ui(() => MaterialManager.GetInstance().RemoveMaterialLib(lib));
        }

        [Fact]
        public void ApplyWritesTheLayersToTheRifAndMaterialFileAndReopensTheProject()
        {
            string lib = Unique("lib"), mat = "plastic"; // named as its type
            Start();
            Ui(() =>
            {
                MaterialManager mm = MaterialManager.GetInstance();
                var library = new MaterialLibrary { Name = lib, Id = mm.GetNewLibId() };
                library.Attribute.Add("type", "user");
                mm.AddMaterialLib(lib, library);
                mm.AddMaterialToLib(new Material { Name = mat, MaterialLibId = library.Id, Value = "void plastic " + mat + "\n0\n0\n5 0.8 0.1 0.1 0 0\n" }, library);
            });
            string project = WriteProject(), model = Path.Combine(Path.GetDirectoryName(project), "model");
            var uc = OpenManager(project);
            var grid = Find<DataGridView>(uc, "_layerMaterialDataGridView");
            using (var answers = new Answerer())
            {
                // The floor gets the library's material and is shown; the wall is hidden.
                SelectRow(grid, 1);
                // Row 1 (floor) is selected in the grid and the library material in the tree.
                // Attach then joins the two.
                SelectAndPreview(uc, lib, mat);
                Click(uc, "_attachButton");
                Click(uc, "_showButton");
                // Attaching and showing mark the row as modified with "*".
                Assert.Equal(new[] { "*", "True", "True", "floor", lib, mat }, Row(grid, 1));
                SelectRow(grid, 0);
                Click(uc, "_hideButton");
                Click(uc, "_applyMaterialModification");
                // The first Apply leaves two files matching "-bck_" in the model folder.
                Assert.Equal(2, Directory.GetFiles(model, "*-bck_*").Length);
                // The rif is rewritten without its comment line, with the material line kept
                // first.
                Assert.Equal("material = materials.rad\nscene = wall.rad\nscene = floor.rad\n", File.ReadAllText(Path.Combine(model, "scene.rif")));
                string materials = File.ReadAllText(Path.Combine(model, "materials.rad"));
                // Written materials are renamed with an index prefix: the project's grey becomes
                // 0-grey, and the library material becomes 1-plastic.
                Assert.Contains("void plastic 0-grey\n0\n0\n5 0.5 0.5 0.5 0 0\n", materials);
                // A hidden layer's alias uses HIDDEN as its modifier in place of void.
                Assert.Contains("\nHIDDEN alias wall 0-grey\n", materials);
                // The floor's alias names the library material as the file defines it.
                Assert.Contains("\nvoid plastic 1-plastic\n0\n0\n5 0.8 0.1 0.1 0 0\n", materials);
                Assert.Contains("\nvoid alias floor 1-plastic\n", materials);
                // Disabling the floor comments its scene line out.
                SelectRow(grid, 1);
                Click(uc, "_disableButton");
                Click(uc, "_applyMaterialModification");
                // A disabled layer's scene line is written commented out with "#".
                Assert.Contains("\n#scene = floor.rad\n", File.ReadAllText(Path.Combine(model, "scene.rif")));
            }
            // Reopened: the layers as written.
            Reopen();
            // After reopening, wall reads as enabled but not visible, and its material is still
            // grey with no library shown.
            Assert.Equal(new[] { "", "True", "False", "wall", " --- ", "grey" }, Row(grid, 0));
            // The floor reads back as disabled, with the 1-plastic alias matched back to the
            // library and its material name.
            Assert.Equal(new[] { "", "False", "True", "floor", lib, mat }, Row(grid, 1));
            Ui(() => Data.MaterialManagerForm.Hide());
            Ui(() => MaterialManager.GetInstance().RemoveMaterialLib(lib));
        }

        [Fact]
        public void CancelRestoresTheLayersAsLoaded()
        {
            var uc = OpenManager(WriteProject());
            var grid = Find<DataGridView>(uc, "_layerMaterialDataGridView");
            using (new Answerer())
            {
                SelectRow(grid, 0);
                SelectAndPreview(uc, "radiance", "aluminium");
                Click(uc, "_attachButton");
                Click(uc, "_hideButton");
                // The attach and hide show in the grid before anything is written.
                Assert.Equal(new[] { "*", "True", "False", "wall", "radiance", "aluminium" }, Row(grid, 0));
                Click(uc, "_cancelModificationButton");
            }
            // Cancel puts the row back exactly as it was loaded, including the empty modified
            // marker.
            Assert.Equal(new[] { "", "True", "True", "wall", " --- ", "grey" }, Row(grid, 0));
            // After Cancel nothing is left to apply, so the Apply button is disabled.
            Assert.False(Ui(() => Find<Button>(uc, "_applyMaterialModification").Enabled));
            Ui(() => Data.MaterialManagerForm.Hide());
        }

        [Fact]
        public void AMaterialSelectedAsThePreviousPreviewIsHandedOnIsRenderedToo()
        {
            string lib = Unique("lib");
            Start();
            // The path of the first material's preview is taken before the window opens, so the
            // loop below can watch for that file.
            string first = Ui(() =>
            {
                MaterialManager mm = MaterialManager.GetInstance();
                var library = new MaterialLibrary { Name = lib, Id = mm.GetNewLibId() };
                library.Attribute.Add("type", "user");
                mm.AddMaterialLib(lib, library);
                foreach (string name in new[] { "first", "second", "third" })
                    mm.AddMaterialToLib(new Material { Name = name, MaterialLibId = library.Id, Value = "void plastic " + name + "\n0\n0\n5 0.5 0.5 0.5 0 0\n" }, library);
                return mm.GetMaterialPicPath(library.MaterialDict["first"]);
            });
            var uc = OpenManager(WriteProject());
            var tree = Find<TreeView>(uc, "_materialTree");
            Ui(() =>
            {
                // The UI thread is held while the first preview is rendered, so that its worker waits there to show it;
                // the second material is selected then, and its own worker finds the turn taken.
                Select(tree, lib, "first");
                // Busy-waits on the UI thread for up to 40 seconds until the first preview file
                // exists, then another 500 ms. During that time the UI thread cannot show the
                // preview.
                for (DateTime end = DateTime.Now.AddSeconds(40); !File.Exists(first) && DateTime.Now < end;)
                    System.Threading.Thread.Sleep(50);
                System.Threading.Thread.Sleep(500);
                // Selected while the first preview still waits for the UI thread.
                Select(tree, lib, "second");
                System.Threading.Thread.Sleep(500);
            });
            var description = Find<MaterialDescriptionUC>(uc, "_materialDescriptionUC");
            // Once the UI thread is free, the second material's preview must still appear.
            WaitForPreview(description, "second");

            // Apply while the preview is handed on: the edited material is still rendered again and written.
            string third = Ui(() => MaterialManager.GetInstance().GetMaterialPicPath(MaterialManager.GetInstance().GetMaterialLib(lib).MaterialDict["third"]));
            Ui(() =>
            {
                Select(tree, lib, "third");
                for (DateTime end = DateTime.Now.AddSeconds(40); !File.Exists(third) && DateTime.Now < end;)
                    System.Threading.Thread.Sleep(50);
                System.Threading.Thread.Sleep(500);
                // The definition is edited and applied while the UI thread is still held after the
                // third preview was rendered.
                Find<RichTextBox>(description, "_materialDefinitionTextBox").Text = "void plastic third\n0\n0\n5 0.2 0.2 0.2 0 0\n";
                Find<Button>(description, "_applyModificationButton").PerformClick();
            });
            // The edit must reach the library file even though it was applied during a preview
            // hand-on.
            Assert.True(WaitFor(() => Json()[lib].MaterialDict["third"].Value.Contains("5 0.2 0.2 0.2 0 0"), 30000));
            Ui(() => Data.MaterialManagerForm.Hide());
            Ui(() => MaterialManager.GetInstance().RemoveMaterialLib(lib));
        }

        [Fact]
        public void DefinitionParseAndCheck()
        {
            Start();
            string err;
            // A trans material has seven values: the RGB, then two more, then two transmission
            // values, which are read back below.
            var ui = MaterialUIDefinition.GenerateMaterialUi(new Material { Name = "m", MaterialLibId = 3, Value = "void trans m\n0\n0\n7 0.5 0.25 1 0 0 0.4 0.1\n" }, out err);
            Assert.Equal("", err);
            // The library id comes from MaterialLibId, and Green is the second RGB value, 0.25.
            Assert.Equal(new object[] { "trans", "m", 3, 0.25 }, new object[] { ui.MaterialType, ui.MaterialName, ui.MaterialLib, ui.Green });
            // Parsing and regenerating the definition gives back the same text.
            Assert.Equal("void trans m\n0\n0\n7 0.5 0.25 1 0 0 0.4 0.1\n", ui.GetRadianceMaterialDefinition());
            // The five wrong definitions are: a count of 5 with only four values, a count of 4
            // with five values, a green of 2, no line of values, and no material name.
            foreach (var wrong in new[] { "void plastic m\n0\n0\n5 0.5 0.5 0.5 0\n", "void plastic m\n0\n0\n4 0.5 0.5 0.5 0 0\n", "void plastic m\n0\n0\n5 0.5 2 0.5 0 0\n", "void plastic m\n0\n0\n", "void plastic\n0\n0\n5 0.5 0.5 0.5 0 0\n" })
            {
                // Both GenerateMaterialUi and CheckMaterials give the same format message for each
                // of these cases.
                Assert.Null(MaterialUIDefinition.GenerateMaterialUi(new Material { Name = "m", Value = wrong }, out err));
                Assert.Equal("You must select a valid format for materials.", err);
                Assert.False(MaterialUIDefinition.CheckMaterials(wrong.Split('\n'), out err, "m"));
                Assert.Equal("You must select a valid format for materials.", err);
            }
            // A dielectric is well formed but is not a type the UI generates, so it is refused
            // with a different message.
            Assert.Null(MaterialUIDefinition.GenerateMaterialUi(new Material { Name = "m", Value = "void dielectric m\n0\n0\n5 0.5 0.5 0.5 0 0\n" }, out err));
            Assert.StartsWith("You can't generate known material", err);
            // The optional last argument is the name the definition must keep, so "n" is refused
            // when "m" is expected.
            Assert.False(MaterialUIDefinition.CheckMaterials("void plastic n\n0\n0\n5 0.5 0.5 0.5 0 0\n".Split('\n'), out err, "m"));
            Assert.StartsWith("You can't change material name", err);
            // Without an expected name, the same definition passes and the error is empty.
            Assert.True(MaterialUIDefinition.CheckMaterials("void plastic n\n0\n0\n5 0.5 0.5 0.5 0 0\n".Split('\n'), out err));
            Assert.Equal("", err);
        }

        [Fact]
        public void ReflectanceAndTransmittanceFollowTheTypeFormulas()
        {
            var ui = new MaterialUIDefinition("m", "plastic");
            // A pure red on plastic reflects 0.265.
            ui.ApplyColor(1, 0, 0);
            Assert.Equal(0.265, ui.Reflectance, 6);
            // Translucent from a transmittance of 0.4: reflectance 0.56, transmission ratio 0.4/0.96, specular transmission 0.5.
            ui.ChangeMaterialType("trans");
            // MaterialValues[0] holds the count of 7, so indices 1 to 7 are the values.
            // Reflectance 0.56 plus transmittance 0.4 sums to 0.96, index 6 is 0.4 / 0.96 ≈
            // 0.4167, and index 7 is 0.5.
            ui.GenerateValuesFromTransmittanceAndReflectance(0.4, 0);
            Assert.Equal(0.56, ui.Reflectance, 6);
            Assert.Equal(7, ui.MaterialValues[0]);
            Assert.Equal(0.4 / 0.96, ui.MaterialValues[6], 6);
            Assert.Equal(0.5, ui.MaterialValues[7], 6);
            // Glass (refraction index 1.52): a grey of 0.5 transmits 0.4585 and reflects 0.0523; a type change keeps the colour.
            ui.ChangeMaterialType("glass");
            ui.ApplyColor(0.5, 0.5, 0.5);
            // 0.5 × 0.917 ≈ 0.4585, the same ratio as in the window check above.
            Assert.Equal(0.4585, ui.Transmittance, 4);
            Assert.Equal(0.0523, ui.Reflectance, 4);
            // Glass writes only its three RGB values.
            Assert.Equal("void glass m\n0\n0\n3 0.5 0.5 0.5\n", ui.GetRadianceMaterialDefinition());
            ui.ChangeMaterialType("plastic");
            // Switching back to plastic keeps the 0.5 grey and sets both other values to 0.
            Assert.Equal("void plastic m\n0\n0\n5 0.5 0.5 0.5 0 0\n", ui.GetRadianceMaterialDefinition());
        }

        [Fact]
        public void ManagerCopiesRenamesAndMatchesMaterialsByNameAndDefinition()
        {
            Start();
            string lib = Unique("lib");
            // All calls run in one step on the UI thread, including the JSON reads that check each
            // change.
            Ui(() =>
            {
                MaterialManager mm = MaterialManager.GetInstance();
                var library = new MaterialLibrary { Name = lib, Id = mm.GetNewLibId() };
                library.Attribute.Add("type", "user");
                Assert.True(mm.AddMaterialLib(lib, library));
                // A second library under an existing name is refused and returns false.
                Assert.False(mm.AddMaterialLib(lib, new MaterialLibrary()));
                mm.AddMaterialToLib(new Material { Name = "oak", MaterialLibId = library.Id, Value = "void plastic oak\n0\n0\n5 0.3 0.2 0.1 0 0\n" }, library);
                // A copied library: "-copy" added, a new id one above the highest, type user, the same materials.
                mm.CopyMaterialLib(library);
                // The copy is written to the file at once and stored under the original name plus
                // "-copy".
                MaterialLibrary copy = Json()[lib + "-copy"];
                // The new id is one above the highest in the file. Because the original was the
                // newest, that is its id plus 1.
                Assert.Equal(Json().Values.Max(l => l.Id), copy.Id);
                Assert.Equal(library.Id + 1, copy.Id);
                Assert.Equal("user", copy.Attribute["type"]);
                Assert.Equal("void plastic oak\n0\n0\n5 0.3 0.2 0.1 0 0\n", copy.MaterialDict["oak"].Value);
                // A renamed material carries its new name in its definition.
                mm.RenameMaterial("elm", library.MaterialDict["oak"], library);
                Assert.Equal("void plastic elm\n0\n0\n5 0.3 0.2 0.1 0 0\n", Json()[lib].MaterialDict["elm"].Value);
                // A library material is found by name and definition; otherwise a project-only material (library -1).
                Assert.Same(library.MaterialDict["elm"], mm.GetOrGenerateMaterial("elm", "void plastic elm\n0\n0\n5 0.3 0.2 0.1 0 0\n"));
                // The same name with a different definition gives a new material with a library id
                // of -1.
                Assert.Equal(-1, mm.GetOrGenerateMaterial("elm", "void plastic elm\n0\n0\n5 0.9 0.9 0.9 0 0\n").MaterialLibId);
                // Both libraries are removed, and each removal returns true.
                Assert.True(mm.RemoveMaterialLib(lib + "-copy"));
                Assert.True(mm.RemoveMaterialLib(lib));
                Assert.False(Json().ContainsKey(lib) || Json().ContainsKey(lib + "-copy"));
            });
        }
    }
}
