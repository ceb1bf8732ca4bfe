/*
 * Drives the rendering view windows of a loaded project through their toolbar buttons, combo
 * boxes, keys and the Windows menu, and checks that each change reaches the engine's view and
 * shows back in the window. OpenTwoViews writes a small project file with two views and two saved
 * views, loads it with dialogs answered Yes, and returns the two view forms ordered by engine id.
 * Most tests then activate forms[0] so it becomes the current view. Protected form events are
 * raised by reflection, and Answerer uses a UI timer to answer modal dialogs and record what they
 * showed. Results are polled with WaitFor, so a change need not show at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.EngineWrapper;
using LanteVia.Tools.Generic;
using LanteVia.Vue.Generic;
using LanteVia.Vue.RenderingViews;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>The rendering views and their toolbars, Windows ▸ decorator / reorganise / Add view.</summary>
    [Collection("Program")]
    public class ViewTests
    {
        /// <summary>
        /// Composite format for one view: {0} is the name, {1} the camera type number and {2} the x
        /// of both position and target. Each camera therefore looks along +y from y -5 to y 3 at
        /// height 1.6. The JSON braces are doubled because string.Format treats single braces as
        /// placeholders.
        /// </summary>
        private const string ViewJson = "{{ \"Name\": \"{0}\", \"Goal\": 1, \"CameraType\": {1}, \"ToneMapping\": 3, \"Exposure\": 0,"
            + " \"Position\": {{ \"x\": {2}, \"y\": -5, \"z\": 1.6 }}, \"Target\": {{ \"x\": {2}, \"y\": 3, \"z\": 1.6 }}, \"Up\": {{ \"x\": 0, \"y\": 0, \"z\": 1 }},"
            + " \"FovX\": 60, \"FovY\": 45, \"Compass\": 0 }}";

        // A project with two perspective views (Entrance, Desk) and two saved views (Entrance, Desk as a fisheye), opened as
        // the user opens one; the window is wide enough for the whole toolbar.
        private static RenderingViewForm[] OpenTwoViews()
        {
            // Each call writes into a new random folder, so a project written by an earlier test
            // is never loaded again.
            string folder = Path.Combine(Path.GetTempPath(), "lv-views-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The two live views differ only in name and x (0 and 2). The saved Desk differs from
            // the live Desk only by camera type 2, which the save-view tests read back as fisheye.
            string views = string.Format(ViewJson, "Entrance", 0, 0) + ", " + string.Format(ViewJson, "Desk", 0, 2);
            string saved = string.Format(ViewJson, "Entrance", 0, 0) + ", " + string.Format(ViewJson, "Desk", 2, 2);
            string project = Path.Combine(folder, "p.dlsp");
            // The window is written as 1024 by 576. The square-fisheye test checks that size
            // before and after its question.
            File.WriteAllText(project, "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"Views\", \"ModelPath\": \"model/scene.rif\", \"SkyBoxPath\": \"\","
                + " \"Sky\": \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", \"Views\": [ " + views + " ], \"SavedViews\": [ " + saved + " ], \"Probes\": [] },"
                + " \"WindowDAO\": { \"Width\": 1024, \"Height\": 576, \"ColorResolution\": 4 }, \"HardwareDAO\": { \"PalettePath\": \"\" } } }");
            Start();
            using (new DialogAnswerer(DialogResult.Yes))
            {
                // The load is queued with UiLater while dialogs are answered Yes. The wait ends
                // only when both forms exist, have handles and are visible, so callers get windows
                // ready for input.
                UiLater(() => Data.MainForm.TryLoadDlsp(project));
                Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 2 && Data.RenderingViewFormList.All(f => f.IsHandleCreated && f.Visible)));
            }
            // The forms are sorted by the engine id of their views, so the order does not depend
            // on the order of the form list.
            return Ui(() => Data.RenderingViewFormList.OrderBy(f => f.AssociateView.GetId()).ToArray());
        }

        // The user clicks into a view: the window system activates it, and the view tells the engine it is the current one.
        private static void Activate(RenderingViewForm form)
        {
            // Called by reflection because Form.OnActivated is protected. It raises Activated on
            // the form directly, whichever window holds the desktop focus.
            Ui(() => typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty }));
        }

        // A key released in a view (the form previews its keys).
        private static void KeyUp(RenderingViewForm form, Keys key)
        {
            // Control.OnKeyUp is protected, so it is invoked by reflection. The event carries the
            // key with no modifier.
            Ui(() => typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) }));
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match. A missing name throws
            // IndexOutOfRangeException, and a control of another type throws InvalidCastException.
            return Ui(() => (T)parent.Controls.Find(name, true)[0]);
        }

        private static void Click(RenderingViewForm form, string button)
        {
            Ui(() => Find<Button>(form, button).PerformClick());
        }

        // An item of the toolbar's "more" menu: 0 save view, 2 undo, 3 redo.
        private static ToolStripItem MoreItem(RenderingViewForm form, int index)
        {
            // The menu is a private field of MoreButton, read by reflection from the toolbar's
            // ViewMoreButton. The indices are positions in its Items, so reordering the menu
            // changes which command a test clicks.
            return Ui(() => ((ContextMenuStrip)typeof(MoreButton).GetField("_moreContextMenuStrip", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(form.RenderingControl.RenderingToolBar.ViewMoreButton)).Items[index]);
        }

        private static List<string> SavedViews()
        {
            // ToList copies the names on the UI thread, so the test compares a snapshot taken at
            // that moment.
            return Ui(() => BaseDataRepresentation.GetInstance().GetBackupedViewData().ToList());
        }

        // Answers each modal window that opens while it lives with what the function does to it and returns.
        private sealed class Answerer : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer created through Ui on the UI thread. Its Tick runs there every
            /// 100 ms, including while a modal dialog runs its own message loop, so it can read and
            /// answer that dialog.
            /// </summary>
            private readonly Timer _timer;
            public readonly List<string> Seen = new List<string>();

            public Answerer(Func<Form, DialogResult> answer)
            {
                _timer = Ui(() => new Timer { Interval = 100 });
                _timer.Tick += (s, e) =>
                {
                    // The open forms are copied with ToList before the loop, so a dialog that
                    // closes once it is answered cannot disturb the enumeration of
                    // Application.OpenForms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Each entry is the dialog's type name, a colon, and the texts of its
                        // direct child controls joined by " | ". Tests match on its start, for
                        // example "YesNoPopUp: Named view".
                        lock (Seen)
                            Seen.Add(form.GetType().Name + ": " + string.Join(" | ", form.Controls.Cast<Control>().Select(c => c.Text)));
                        // Setting DialogResult on a modal form ends its ShowDialog with that
                        // result.
                        form.DialogResult = answer(form);
                    }
                };
                Ui(() => _timer.Start());
            }

            /// <summary>
            /// Stopping the timer ends the answering; a dialog that opens after this is not
            /// answered.
            /// </summary>
            public void Dispose() { Ui(() => _timer.Stop()); }
        }

        // Types the names in turn into the save-view prompt and answers the overwrite question.
        private static Answerer SaveViewAnswers(DialogResult overwrite, params string[] names)
        {
            // next counts prompts over the answerer's whole life, and the index is capped at the
            // last name. With "" and "Desk", the first prompt gets the empty name and the second
            // and any later one get "Desk". At least one name is needed, or the index becomes -1.
            // Any dialog other than a TextBoxPopUp, such as the overwrite question, gets the
            // overwrite answer.
            int next = 0;
            return new Answerer(form =>
            {
                var prompt = form as TextBoxPopUp;
                if (prompt == null)
                    return overwrite;
                prompt.TextBox.Text = names[Math.Min(next++, names.Length - 1)];
                return DialogResult.OK;
            });
        }

        [Fact]
        public void CameraTypeGoalAndNorthChosenInOneViewReachTheEngineAndShowInThatView()
        {
            // Changes made in forms[0] must stay in its own view. The second view keeps
            // perspective, the luminance goal and compass 0.
            var forms = OpenTwoViews();
            var f = forms[0];
            var tb = Ui(() => f.RenderingControl.RenderingToolBar);
            Activate(f);

            // Index 4 of the camera type list reads as orthogonal, and the field-of-view button
            // hides for it. Index 0 brings back perspective and the button.
            Ui(() => tb.CameraTypeComboBox.SelectedIndex = 4);
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_ORTHOGONAL));
            Assert.Equal("Orthogonal", Ui(() => tb.CameraTypeComboBox.Text));
            Assert.False(Ui(() => tb.FovButton.Visible));
            Ui(() => tb.CameraTypeComboBox.SelectedIndex = 0);
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_PERSPECTIVE && tb.FovButton.Visible));

            Ui(() => tb.RenderingGoalComboBox.SelectedIndex = 1);
            Assert.True(WaitFor(() => f.AssociateView.GetRenderingGoal() == M_RENDERING_GOAL.M_GOAL_ILLUMINANCE));

            Click(f, "_compassViewButton");
            var compass = Ui(() => f.RenderingControl.CompassControl);
            Assert.True(Ui(() => compass.Visible));
            // The value is set while CompassManipulation is true, as a drag does. The flag is
            // cleared only after the engine reports 90.
            Ui(() => { compass.CompassManipulation = true; compass.CompassTrackBar.Value = 90; });
            Assert.True(WaitFor(() => f.AssociateView.GetCompassDirection() == 90));
            Ui(() => compass.CompassManipulation = false);

            var other = forms[1];
            Assert.Equal(M_CAMERA_TYPE.M_CAMERA_TYPE_PERSPECTIVE, Ui(() => other.AssociateView.GetCameraType()));
            Assert.Equal(M_RENDERING_GOAL.M_GOAL_LUMINANCE, Ui(() => other.AssociateView.GetRenderingGoal()));
            Assert.Equal(0f, Ui(() => other.AssociateView.GetCompassDirection()));
        }

        [Fact]
        public void ToolbarButtonsSwitchTheViewAndTheViewShowsIt()
        {
            var forms = OpenTwoViews();
            var f = forms[0];
            var tb = Ui(() => f.RenderingControl.RenderingToolBar);
            Activate(f);

            // The first click pauses: the engine state turns PAUSED, the form turns RosyBrown and
            // the goal combo is disabled. The second click resumes, the state reads CHECK_LOADING
            // and the combo is enabled again.
            Click(f, "_resumPlayRenderingButton");
            Assert.True(WaitFor(() => IBRepresentedData.GetInstance().RealEngineState == M_PROGRAM_STATE.PAUSED
                && f.BackColor == System.Drawing.Color.RosyBrown && !tb.RenderingGoalComboBox.Enabled));
            Click(f, "_resumPlayRenderingButton");
            Assert.True(WaitFor(() => IBRepresentedData.GetInstance().RealEngineState == M_PROGRAM_STATE.CHECK_LOADING
                && f.BackColor != System.Drawing.Color.RosyBrown && tb.RenderingGoalComboBox.Enabled));

            // Each toggle is checked both in the engine view and by the button colour, with
            // OliveDrab marking an active button. The denoiser turns on, the probes turn off and
            // the false-colour goal turns on.
            Click(f, "_denoizeButton");
            Assert.True(WaitFor(() => f.AssociateView.IsDenoizerRunning() && Find<Button>(f, "_denoizeButton").BackColor == System.Drawing.Color.OliveDrab));
            Click(f, "_showProbeButton");
            Assert.True(WaitFor(() => !f.AssociateView.IsProbeVisible() && Find<Button>(f, "_showProbeButton").BackColor != System.Drawing.Color.OliveDrab));
            Click(f, "_switchFakeColorButton");
            Assert.True(WaitFor(() => f.AssociateView.GetRenderingGoal() == M_RENDERING_GOAL.M_GOAL_LUMINANCE_FALSE_COLOR
                && Find<Button>(f, "_switchFakeColorButton").BackColor == System.Drawing.Color.OliveDrab));

            // The vector gets its pointer from GenerateNewPtr before GetCameraTarget fills it. The
            // y kept before centring shows that the target moved, and the title must then contain
            // "changed".
            var target = new IBVec3();
            target.GenerateNewPtr();
            Ui(() => f.AssociateView.GetCameraTarget(ref target));
            float before = target.y;
            Click(f, "_targetCenterSceneButton");
            Assert.True(WaitFor(() => { f.AssociateView.GetCameraTarget(ref target); return target.y != before && f.Text.Contains("changed"); }));

            // Adding a camera must give both a third form and a third engine view.
            Click(f, "_addCameraButton");
            Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 3 && Data.ViewsWrapper.GetNbView() == 3));

            Click(f, "_showProbeFormButton");
            Click(f, "_indicatorButton");
            Assert.True(WaitFor(() => Data.ProbeViewForm.Visible && Data.IndicatorViewForm.Visible));
            Ui(() => { Data.ProbeViewForm.Hide(); Data.IndicatorViewForm.Hide(); });
        }

        [Fact]
        public void ExportImageStaysBehindTheLicence()
        {
            // Without a licence, releasing PrintScreen in an active view must not change the
            // temporary export path or show an ExportDoneForm, and the export button stays hidden.
            // The fixed 300 ms sleep gives any export time to show before these negative checks.
            var f = OpenTwoViews()[0];
            Activate(f);
            Assert.False(Data.ValidLicense);
            string exportPath = Ui(() => IBRepresentedData.GetInstance().TemporaryExportFilePath);
            KeyUp(f, Keys.PrintScreen);
            System.Threading.Thread.Sleep(300);
            Assert.False(Ui(() => Find<Button>(f, "_exportButton").Visible));
            Assert.Equal(exportPath, Ui(() => IBRepresentedData.GetInstance().TemporaryExportFilePath));
            Assert.DoesNotContain(Ui(() => Application.OpenForms.Cast<Form>().ToList()), form => form is LanteVia.Vue.Export.ExportDoneForm && form.Visible);
        }

        [Fact]
        public void FieldOfViewResetButtonPutsBackTheAxisOfItsOwnRow()
        {
            var f = OpenTwoViews()[0];
            Activate(f);
            Ui(() => f.RenderingControl.RenderingToolBar.FovButton.PerformClick());
            var fov = Ui(() => f.RenderingControl.FielfOfViewControl);
            Assert.True(Ui(() => fov.Visible));

            // The camera is zoomed in the engine's window: the panel follows.
            Ui(() => { f.AssociateView.UpdateCameraFovX(80); f.AssociateView.UpdateCameraFovY(30); });
            // The track bars hold tenths of a degree: FovX 80 reads as 800, and the label shows
            // "80°".
            Assert.True(WaitFor(() => fov.HFovTrackBar.Value == 800 && fov.VFovTrackBar.Value == 300 && fov.HFovLabel.Text == "80°"));

            // Finds the one button whose vertical span holds the middle of the label, so each axis
            // is reset by the button on its own row. Single throws if no button or several buttons
            // match.
            Func<Label, Button> resetBeside = label => Ui(() => fov.Controls.OfType<Button>()
                .Single(b => b.Top <= label.Top + label.Height / 2 && b.Bottom >= label.Top + label.Height / 2));
            Ui(() => resetBeside(fov.HFovLabel).PerformClick());
            // The horizontal reset puts back 60, the FovX from the project file, and leaves FovY
            // at 30. The vertical reset then puts back 45 and leaves FovX at 60.
            Assert.True(WaitFor(() => f.AssociateView.GetCameraFovX() == 60 && fov.HFovTrackBar.Value == 600));
            Assert.Equal(30f, Ui(() => f.AssociateView.GetCameraFovY()));
            Ui(() => resetBeside(fov.VFovLabel).PerformClick());
            Assert.True(WaitFor(() => f.AssociateView.GetCameraFovY() == 45 && fov.VFovTrackBar.Value == 450));
            Assert.Equal(60f, Ui(() => f.AssociateView.GetCameraFovX()));
        }

        [Fact]
        public void ExposurePanelPushesToneMappingAndTheExposureLeftOnTheTrackbar()
        {
            var f = OpenTwoViews()[0];
            Activate(f);
            Click(f, "_expositionViewButton");
            var exposure = Ui(() => f.RenderingControl.ExpositionUC);
            Assert.True(Ui(() => exposure.Visible));
            // ToneMapping 3 in the project file shows as index 3 of the combo; index 1 must reach
            // the engine as LINEAR.
            Assert.True(WaitFor(() => exposure.ToneMappingTechnicComboBox.SelectedIndex == 3));

            Ui(() => exposure.ToneMappingTechnicComboBox.SelectedIndex = 1);
            Assert.True(WaitFor(() => f.AssociateView.GetToneMapping() == (int)M_RENDERING_TONEMAPPING.LINEAR));

            // The thumb is dragged and let go.
            Ui(() => { exposure.ExpositionTrackBar.Value = exposure.ExpositionTrackBar.Maximum / 2; exposure.ExpositionTrackBarManip = EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_DROP; });
            // After the drop, the exposure status turns STATIC, the manipulation flag goes back to
            // NONE and reset is enabled. Reset then returns the status to VUE and disables its own
            // button.
            Assert.True(WaitFor(() => f.AssociateView.GetExpositionStatus() == M_EXPOSITION_STATUS.STATIC
                && exposure.ExpositionTrackBarManip == EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_NONE && exposure.ResetExpositionButton.Enabled));

            Ui(() => exposure.ResetExpositionButton.PerformClick());
            Assert.True(WaitFor(() => f.AssociateView.GetExpositionStatus() == M_EXPOSITION_STATUS.VUE && !exposure.ResetExpositionButton.Enabled));
        }

        [Fact]
        public void UndoAndRedoStepBackAndForthThroughACameraChange()
        {
            var f = OpenTwoViews()[0];
            var tb = Ui(() => f.RenderingControl.RenderingToolBar);
            Activate(f);
            // Right after activation both history commands are disabled; one camera type change
            // enables undo.
            Assert.True(WaitFor(() => !tb.ViewMoreButton.UndoCameraMoveButton.Enabled && !tb.ViewMoreButton.RedoCameraMoveButton.Enabled));

            Ui(() => tb.CameraTypeComboBox.SelectedIndex = 4);
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_ORTHOGONAL && tb.ViewMoreButton.UndoCameraMoveButton.Enabled));

            Ui(() => MoreItem(f, 2).PerformClick());
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_PERSPECTIVE
                && !tb.ViewMoreButton.UndoCameraMoveButton.Enabled && tb.ViewMoreButton.RedoCameraMoveButton.Enabled));

            // Nothing left to undo: the disabled command pushes nothing.
            Ui(() => tb.ViewMoreButton.UndoCameraMove());
            // Redo returning to orthogonal shows that the direct UndoCameraMove call before it
            // changed nothing.
            Ui(() => MoreItem(f, 3).PerformClick());
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_ORTHOGONAL
                && tb.ViewMoreButton.UndoCameraMoveButton.Enabled && !tb.ViewMoreButton.RedoCameraMoveButton.Enabled));
        }

        [Fact]
        public void SaveViewStoresTheCameraUnderTheNameGivenAndResetGoesBackToASavedView()
        {
            var f = OpenTwoViews()[0];
            var tb = Ui(() => f.RenderingControl.RenderingToolBar);
            Activate(f);
            Ui(() => tb.CameraTypeComboBox.SelectedIndex = 4);
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_ORTHOGONAL));

            // The prompt gets "Window seat", and the item is queued with UiLater because the
            // prompt is modal.
            using (SaveViewAnswers(DialogResult.Yes, "Window seat"))
            {
                UiLater(() => MoreItem(f, 0).PerformClick());
                Assert.True(WaitFor(() => tb.SavedViewCombobox.Text == "Window seat" && f.Text.Contains("Window seat")));
            }
            // The new name is added after the two saved views from the file, both in the
            // repository and in the combo box.
            Assert.Equal(new[] { "Entrance", "Desk", "Window seat" }, SavedViews());
            Assert.Equal(new[] { "Entrance", "Desk", "Window seat" }, Ui(() => tb.SavedViewCombobox.Items.Cast<string>().ToArray()));

            // Desk was saved as a fisheye.
            Ui(() => tb.SavedViewCombobox.SelectedIndex = 1);
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_FISHEYE && f.Text.Contains("Desk")));
            Assert.Equal("Fisheye", Ui(() => tb.CameraTypeComboBox.Text));
            // Index 2 is the view just saved, so its orthogonal camera comes back.
            Ui(() => tb.SavedViewCombobox.SelectedIndex = 2);
            Assert.True(WaitFor(() => f.AssociateView.GetCameraType() == M_CAMERA_TYPE.M_CAMERA_TYPE_ORTHOGONAL && tb.CameraTypeComboBox.Text == "Orthogonal"));
        }

        [Fact]
        public void SaveViewRightAfterALoadBeforeAnyViewIsActivatedStoresTheViewAndReturns()
        {
            var f = OpenTwoViews()[0];
            // No view is activated here. returned turns true only once PerformClick has come back,
            // so the wait shows that the save did not block.
            bool returned = false;
            using (SaveViewAnswers(DialogResult.Yes, "Lobby"))
            {
                UiLater(() => { MoreItem(f, 0).PerformClick(); returned = true; });
                Assert.True(WaitFor(() => returned));
            }
            Assert.Equal(new[] { "Entrance", "Desk", "Lobby" }, SavedViews());
        }

        [Fact]
        public void SaveViewAsksAgainForAnEmptyNameAndAsksBeforeOverwriting()
        {
            var f = OpenTwoViews()[0];
            var tb = Ui(() => f.RenderingControl.RenderingToolBar);
            Activate(f);

            // The empty first name must bring the prompt back. "Desk", a name already in use, then
            // raises the overwrite question, which is answered No. That makes three dialogs: two
            // prompts and one YesNoPopUp.
            using (var answers = SaveViewAnswers(DialogResult.No, "", "Desk"))
            {
                UiLater(() => MoreItem(f, 0).PerformClick());
                Assert.True(WaitFor(() => answers.Seen.Count == 3));
                Assert.Equal(2, answers.Seen.Count(s => s.StartsWith("TextBoxPopUp")));
                Assert.StartsWith("YesNoPopUp: Named view", answers.Seen[2]);
            }
            Assert.True(WaitFor(() => Application.OpenForms.Cast<Form>().All(form => !form.Modal)));
            // Refusing the overwrite leaves Desk as saved in the file, a fisheye.
            Assert.Equal(M_CAMERA_TYPE.M_CAMERA_TYPE_FISHEYE, Ui(() => IBRepresentedData.GetInstance().GetNamedBackedView("Desk").CameraType));

            using (var answers = SaveViewAnswers(DialogResult.Yes, "Desk"))
            {
                UiLater(() => MoreItem(f, 0).PerformClick());
                // Answering Yes replaces Desk with the current perspective camera, and the list
                // keeps two names with no duplicate.
                Assert.True(WaitFor(() => IBRepresentedData.GetInstance().GetNamedBackedView("Desk").CameraType == M_CAMERA_TYPE.M_CAMERA_TYPE_PERSPECTIVE));
                Assert.True(WaitFor(() => tb.SavedViewCombobox.Text == "Desk"));
            }
            Assert.Equal(new[] { "Entrance", "Desk" }, SavedViews());
        }

        [Fact]
        public void SquareFisheyeWithTwoViewsAsksThenSquaresTheWindowAndReopensTheViews()
        {
            var forms = OpenTwoViews();
            var f = forms[0];
            var tb = Ui(() => f.RenderingControl.RenderingToolBar);
            var window = Data.DaoManipulator.GetGlobalDAO().GetWindowDAO();
            Activate(f);

            using (var no = new DialogAnswerer(DialogResult.No))
            {
                // With two views open, choosing fisheye (index 2) asks first. Answering No sets
                // the combo to index 1 and leaves the window at 1024 by 576 with the same forms.
                UiLater(() => tb.CameraTypeComboBox.SelectedIndex = 2);
                Assert.True(WaitFor(() => no.Saw("fisheye") && tb.CameraTypeComboBox.SelectedIndex == 1));
            }
            Assert.Equal(new[] { 1024, 576 }, new[] { window.GetWidth(), window.GetHeight() });
            Assert.Same(f, Ui(() => Data.RenderingViewFormList.OrderBy(x => x.AssociateView.GetId()).First()));

            using (new DialogAnswerer(DialogResult.Yes))
            {
                // Answering Yes squares the window to 1024 by 1024 and replaces both forms with
                // two new ones, none of them in the old array. The first reopened view is a
                // fisheye at combo index 2.
                UiLater(() => tb.CameraTypeComboBox.SelectedIndex = 2);
                Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 2 && !Data.RenderingViewFormList.Intersect(forms).Any()
                    && Data.RenderingViewFormList.All(x => x.Visible)));
            }
            Assert.Equal(new[] { 1024, 1024 }, new[] { window.GetWidth(), window.GetHeight() });
            var reopened = Ui(() => Data.RenderingViewFormList.OrderBy(x => x.AssociateView.GetId()).First());
            Assert.Equal(M_CAMERA_TYPE.M_CAMERA_TYPE_FISHEYE, Ui(() => reopened.AssociateView.GetCameraType()));
            Assert.Equal(2, Ui(() => reopened.RenderingControl.RenderingToolBar.CameraTypeComboBox.SelectedIndex));
        }

        [Fact]
        public void KeysInAViewCentreCopyAndSwitchDenoiserAndTechniques()
        {
            var f = OpenTwoViews()[0];
            Activate(f);
            var views = ViewWrapper.GetInstance();

            // T centres the view and marks the title changed; F10 starts the denoiser.
            KeyUp(f, Keys.T);
            Assert.True(WaitFor(() => f.Text.Contains("changed")));
            KeyUp(f, Keys.F10);
            Assert.True(WaitFor(() => f.AssociateView.IsDenoizerRunning()));
            var move = views.GetFastRenderingType();
            var denoise = views.GetDenoizingType();
            // F5 and F6 must each change the fast-rendering and denoising types. They are pressed
            // again after the check, and then V copies the view into a third form.
            KeyUp(f, Keys.F5);
            KeyUp(f, Keys.F6);
            Assert.NotEqual(move, views.GetFastRenderingType());
            Assert.NotEqual(denoise, views.GetDenoizingType());
            KeyUp(f, Keys.F5);
            KeyUp(f, Keys.F6);
            KeyUp(f, Keys.V);
            Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 3));
        }

        [Fact]
        public void ClosingAViewKillsItInTheEngineAndTheLastViewAsksFirst()
        {
            var forms = OpenTwoViews();
            using (var answers = new Answerer(form => DialogResult.No))
            {
                // Closing one of two views removes it from the form list and from the engine
                // without any dialog.
                Ui(() => forms[1].Close());
                Assert.True(WaitFor(() => Data.RenderingViewFormList.Count == 1 && Data.ViewsWrapper.GetNbView() == 1));
                Assert.Empty(answers.Seen);

                // Queued with UiLater because closing the last view shows a modal question.
                // Answering No keeps the view open and the counts at one.
                UiLater(() => forms[0].Close());
                Assert.True(WaitFor(() => answers.Seen.Count == 1));
                Assert.StartsWith("YesNoPopUp", answers.Seen[0]);
            }
            Assert.True(WaitFor(() => forms[0].Visible && Data.RenderingViewFormList.Count == 1 && Data.ViewsWrapper.GetNbView() == 1));
        }

        [Fact]
        public void WindowsMenuHidesAndShowsTheViewsAndCascadesThem()
        {
            var forms = OpenTwoViews();
            // The decorator item hides every view, and a second click shows them again.
            Ui(() => MenuItem("switchRenderingWindowsDecoratorToolStripMenuItem").PerformClick());
            Assert.True(Ui(() => forms.All(f => !f.Visible)));
            Ui(() => MenuItem("switchRenderingWindowsDecoratorToolStripMenuItem").PerformClick());
            Assert.True(Ui(() => forms.All(f => f.Visible)));

            // Both forms are first moved to the same point. The reset then lays them out in form
            // list order from (10,10), stepping 25 pixels on each axis.
            Ui(() => { foreach (var f in forms) f.Location = new System.Drawing.Point(400, 300); });
            Ui(() => MenuItem("resetViewPositionToolStripMenuItem").PerformClick());
            Assert.Equal(new[] { new System.Drawing.Point(10, 10), new System.Drawing.Point(35, 35) },
                Ui(() => Data.RenderingViewFormList.Select(f => f.Location).ToArray()));
        }

        [Fact]
        public void WindowsAddViewOpensANewViewOfTheChosenGoal()
        {
            OpenTwoViews();
            var item = MenuItem("_addViewToolStripMenuItem");
            Assert.Equal("TL_Add_View", item.Tag);
            Ui(() => item.PerformClick());
            Assert.True(WaitFor(() => Data.AddViewForm != null && Data.AddViewForm.Visible));
            // Index 1 of the add-view goal list must give illuminance. After the add button,
            // Data.AddViewForm turns null and a third view exists in both the form list and the
            // engine.
            Ui(() =>
            {
                ((ComboBox)Data.AddViewForm.Controls.Find("_renderingTypeComboBox", true)[0]).SelectedIndex = 1;
                ((Button)Data.AddViewForm.Controls.Find("_addViewVutton", true)[0]).PerformClick();
            });
            Assert.True(WaitFor(() => Data.AddViewForm == null && Data.RenderingViewFormList.Count == 3 && Data.ViewsWrapper.GetNbView() == 3));
            var added = Ui(() => Data.RenderingViewFormList.OrderBy(f => f.AssociateView.GetId()).Last());
            Assert.Equal(M_RENDERING_GOAL.M_GOAL_ILLUMINANCE, Ui(() => added.AssociateView.GetRenderingGoal()));
            Assert.Equal(1, Ui(() => added.RenderingControl.RenderingToolBar.RenderingGoalComboBox.SelectedIndex));
        }
    }
}
