/*
 * A WinForms user control that forms the main window's content: a menu strip over an info text
 * box, from which the user loads project (.dlsp) and batch (.dlsb) files, saves, exports, and
 * opens the child tool forms kept in the shared static Data holder. Every load first runs
 * PrepareCleanState, which asks a running engine to stop, waits for it, closes the rendering views
 * and disables project menus. The DAO then reads the file, the engine behavior is set,
 * LaunchEngine waits for the previous project to unload and starts the engine, and the loading
 * form runs its job. Rendering views and the no-license popup are created through BeginInvoke
 * delegates, so requests made from other threads run on the UI thread. The most recently
 * constructed instance is kept in a static field and returned by GetInstance.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Browser;
using LanteVia.Vue.Export;
using LanteVia.Vue.IndicatorView;
using LanteVia.Vue.Language;
using LanteVia.Vue.Material;
using LanteVia.Vue.Option;
using LanteVia.Vue.Option.Software;
using LanteVia.Vue.PaletteView;
using LanteVia.Vue.ProbeView;
using LanteVia.Vue.RenderingViews;
using IBRenderLib;

#endregion

namespace LanteVia.Vue.Main
{
    /// <summary>
    /// Besides hosting the menus, the control implements IDLSUserControlFunc, whose
    /// SpecificTranslation here only re-applies the translated safe-mode tooltip.
    /// </summary>
    public class MainView : UserControl, IDLSUserControlFunc
    {
        /// <summary>
        /// Set by the constructor; if one already exists an error is reported through
        /// ErrorMsgTools, but the field is still overwritten with the new control.
        /// </summary>
        private static MainView _instance;


        /// <summary>
        /// Bound to InternalCreateRenderingViews and invoked through BeginInvoke with an object
        /// array of two ints, so view windows are always built on the UI thread.
        /// </summary>
        private GenerateRenderingViewDelegate _generateViewDelegate;
        /// <summary>
        /// Bound to InternalNoLicenseDetected; NoLicenseDetected queues it on the UI thread.
        /// </summary>
        private InfoDelegate                  _noLicenseWarning;

        /// <summary>
        /// True from the moment CreateRenderingViews queues a creation until
        /// InternalCreateRenderingViews finishes; while true, new creation requests are dropped
        /// rather than queued. Volatile because it is read on the requesting thread and written on
        /// the UI thread.
        /// </summary>
        private volatile bool _delegateBusy;

        /// <summary>
        /// Applied to each newly created rendering view and flipped for all existing views by the
        /// Windows menu toggle.
        /// </summary>
        private bool    _renderingWindowsDecoratorVisible;
        /// <summary>
        /// Records whether the form is collapsed to the menu bar; SwitchShortcuts_Click reads it to
        /// choose the opposite action.
        /// </summary>
        private bool    _shortcutsHidden;
        /// <summary>
        /// When true, CleanInterface leaves a visible BatchGenerationForm open instead of closing
        /// it.
        /// </summary>
        private bool    _keepBatchGenerationFormHidden;
        /// <summary>
        /// Full path of the analyser HTML page opened by the parameterless ShowAnalyser; it must be
        /// set through TmpPathForAnalyse before that call.
        /// </summary>
        private string  _tmpPath;

        private IContainer          components;
        private OpenFileDialog      _loadProjectOpenFileDialog;
        private MenuStrip           _mainMenuStrip;
        private ToolStripMenuItem   loadProjectToolStripMenuItem;
        private ToolStripMenuItem   _loadProjectToolStripMenuItem;
        private ToolStripMenuItem   _quitToolStripMenuItem;
        private ToolStripMenuItem   _windowToolStripMenuItem;
        private ToolStripMenuItem   _probeToolStripMenuItem;
        private ToolStripMenuItem   _paletteToolStripMenuItem;
        private ToolStripSeparator  toolStripSeparator1;
        private ToolStripMenuItem   helpToolStripMenuItem;
        private ToolStripMenuItem   _tutorialToolStripMenuItem;
        private ToolStripSeparator  toolStripSeparator6;
        private ToolStripMenuItem   _aboutToolStripMenuItem;
        private RichTextBox         _infoTextBox;
        private ToolStripMenuItem   switchRenderingWindowsDecoratorToolStripMenuItem;
        private ToolStripMenuItem   resetViewPositionToolStripMenuItem;
        private ToolStripMenuItem   _addViewToolStripMenuItem;
        private ToolStripMenuItem   saveToolStripMenuItem;
        private ToolStripMenuItem   saveAsToolStripMenuItem;
        private ToolStripMenuItem   shortcutsToolStripMenuItem;
        private ToolStripSeparator  toolStripSeparator2;
        private ToolStripSeparator  toolStripSeparator7;
        private ToolStripMenuItem   exportToolStripMenuItem1;
        private ToolStripSeparator  toolStripSeparator8;
        private ToolStripMenuItem   optionsDuLogicielToolStripMenuItem;
        private ToolStripSeparator  toolStripSeparator4;
        private ToolStripMenuItem   _projectOptionToolStripMenuItem;
        private ToolStripMenuItem   _indicatorToolStripMenuItem;
        private ToolStripMenuItem   _materialToolStripMenuItem;
        private ToolStripMenuItem   _recentProjectFileToolStripMenuItem;
        private ToolStripSeparator  toolStripSeparator3;
        private ToolStripMenuItem   _failsafetoolStripMenuItem;
        private ToolStripSeparator  toolStripSeparator5;
        private ToolStripMenuItem   _generateBatchMenuItem;
        private ToolStripMenuItem   _exportAllResultToolStripMenuItem;
        private ToolStripMenuItem   _exportProjectStripMenuItem;
        private ToolStripMenuItem   toolStripMenuItem1;
        private ToolStripMenuItem   _doComputeBatchToolStripMenuItem;

        /// <summary>
        /// Returns null until a MainView has been constructed.
        /// </summary>
        public static MainView GetInstance() { return _instance; }
        public bool            IsRenderingWindowDecoratorVisible                   {
            get => _renderingWindowsDecoratorVisible;
            set => _renderingWindowsDecoratorVisible = value;
        }

        public bool HiddenShortcuts                      {
            get => _shortcutsHidden;
            set => _shortcutsHidden = value;
        }

        public bool KeepBatchGenerationFormHidden {
            get => _keepBatchGenerationFormHidden;
            set => _keepBatchGenerationFormHidden = value;
        }

        public string TmpPathForAnalyse {
            get => _tmpPath;
            set => _tmpPath = value;
        }


        /* Initialisation */

        public MainView()
        {
            // Designer controls must exist before the child forms below receive this control and
            // before CheckSafeMode colors the safe-mode menu item.
            InitializeComponent();

            // Probe, indicator, browser, palette, loading, batch loading and batch generation
            // forms are created up front; the option, add-view, language and software-option forms
            // start null and are created on first use by their menu handlers.
            Data.ProbeViewForm     = new ProbeViewForm(this);
            Data.IndicatorViewForm = new IndicatorViewForm(this);
            Data.BrowserForm       = new BrowserForm();
            Data.PaletteForm       = new PaletteForm(this);
            Data.LoadingForm       = new LoadingForm(this);
            Data.BatchLoadingForm  = new BatchLoadingForm(this);
            Data.BatchGenerationForm = new BatchGenerationForm(this);
            Data.OptionForm        = null;
            Data.AddViewForm       = null;
            Data.LanguageForm      = null;

            Data.SoftwareOptionForm = null;
            _generateViewDelegate   = InternalCreateRenderingViews;
            _noLicenseWarning       = InternalNoLicenseDetected;
            _delegateBusy           = false;

            _shortcutsHidden          = false;
            _keepBatchGenerationFormHidden = false;
            _renderingWindowsDecoratorVisible = true;

            if (_instance != null)
            {
                ErrorMsgTools.MainViewAlreadyGenerated();
            }

            _instance = this;


            // Colors the safe-mode menu item from the current Data.SafeMode value at startup.
            CheckSafeMode();
        }

        ~MainView() { }

        public void SpecificTranslation() { InitializeToolTip(); }

        /// <summary>
        /// Only the safe-mode item gets a tooltip here; it is re-read from MultiLanguageTool on
        /// each call, so it follows a language change.
        /// </summary>
        private void InitializeToolTip()
        {
            var lMLTool = MultiLanguageTool.GetInstance();

            _failsafetoolStripMenuItem.ToolTipText = lMLTool.GetTranslateMsg(Resources.TL_SAFEMODE_TOOLTIP);
        }

        /// <summary>
        /// Shrinks the parent form's client height to the menu strip height, hiding the info text
        /// box below it; the width is kept.
        /// </summary>
        public void HideShortcuts()
        {
            _shortcutsHidden = true;
            ParentForm.ClientSize = new System.Drawing.Size(ParentForm.ClientSize.Width, _mainMenuStrip.Height);
        }

        public void ShowShortcuts()
        {
            // Measures how tall the info text is when word-wrapped at the text box's current
            // client width; the value kept is the Height of the result.
            var informationWidth = TextRenderer.MeasureText(_infoTextBox.Text,
                                                             _infoTextBox.Font,
                                                             _infoTextBox.ClientSize,
                                                             TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak)
                                                .Height;

            _shortcutsHidden = false;
            // The new height adds the menu's top padding twice, its bottom padding, its Bottom
            // edge and its Height, plus the text height; e.g. a 24-pixel strip at top 0 with
            // 2-pixel padding and 162 pixels of text gives 2+24+24+2+2+162 = 216.
            ParentForm.ClientSize = new System.Drawing.Size(ParentForm.ClientSize.Width,
                                                             _mainMenuStrip.Padding.Top
                                                             + _mainMenuStrip.Bottom
                                                             + _mainMenuStrip.Height
                                                             + _mainMenuStrip.Padding.Top
                                                             + _mainMenuStrip.Padding.Bottom
                                                             + informationWidth);
        }

        /* Loading function */

        public void LoadDLSPFile(string filename)
        {
            // Stops any running render and closes existing views first, so the new project never
            // loads over a running engine.
            PrepareCleanState();

            // Both loading forms are kept hidden; StartLoadingJob below drives the loading work.
            Data.LoadingForm.Visible      = false;
            Data.BatchLoadingForm.Visible = false;
            // The outer try covers reading the file and reports LoadingFileError; the inner try
            // covers engine start and menu setup and reports LoadingError, so the user sees which
            // phase failed. Both log the message and the stack trace.
            try
            {
                // LoadDataFromFile takes no argument, so the file name is handed over through
                // Data.ProjectFilename, which has to be set just before.
                Data.ProjectFilename = filename;
                Data.DaoManipulator.LoadDataFromFile();

                try
                {
                    // MAIN behavior is set before the engine starts; LoadBatchFile sets BATCH at
                    // the same point.
                    Data.BaseDataRepresentation.SetEngineBehavior(M_PROGRAM_BEHAVIOR.MAIN);

                    // Blocks until any previous project has unloaded, then starts the engine.
                    LaunchEngine();
                    Data.LoadingForm.StartLoadingJob();
                    Data.LoadingForm.Visible = false;

                    // Save, export and batch generation need a valid license; the Options and
                    // Windows menus are enabled either way. CleanInterface disables all of them
                    // again on the next clean.
                    saveToolStripMenuItem.Enabled      = Data.ValidLicense;
                    saveAsToolStripMenuItem.Enabled    = Data.ValidLicense;
                    _exportProjectStripMenuItem.Enabled        = Data.ValidLicense;
                    _generateBatchMenuItem.Enabled     = Data.ValidLicense;
                    _exportAllResultToolStripMenuItem.Enabled  = Data.ValidLicense;
                    _projectOptionToolStripMenuItem.Enabled    = true;
                    _windowToolStripMenuItem.Enabled   = true;

                    // The recent-list entry is labelled with the scene's project name taken from
                    // the freshly loaded DAO.
                    Data.PushProjectFiletoRecentList(Data.DaoManipulator.GetGlobalDAO().GetSceneDAO().GetSKPProjectName());

                    Data.LogInfo();
                }
                catch (Exception exception)
                {
                    string msg = exception.Message + exception.StackTrace;
                    msg += "\n\t load dlsp file error";
                    LoggerWrapper.PushLog(M_LOGTYPE.LOG_ERROR, msg);
                    ErrorMsgTools.LoadingError(msg);
                }
            }
            catch (Exception exception)
            {
                string msg = exception.Message + exception.StackTrace;
                msg += "\n\t load dlsp file error: " + filename;
                LoggerWrapper.PushLog(M_LOGTYPE.LOG_ERROR, msg);
                ErrorMsgTools.LoadingFileError(msg);
            }
        }


        /// <summary>
        /// Loads a path given directly, with no engine-state prompt. The title shows the part
        /// between the last slash and the last dot, e.g. C:\work\house.dlsp becomes "Recent File -
        /// house". A missing file shows an error, puts the raw path in the title and removes it
        /// from the recent list.
        /// </summary>
        public void TryLoadDlsp(string filePath)
        {
            if (File.Exists(filePath))
            {
                // Backslashes become slashes so one LastIndexOf("/") finds the last separator in
                // either path style.
                string file = filePath.Replace("\\", "/");

                int s = file.LastIndexOf("/") + 1;
                int e = file.LastIndexOf(".");
                file       = file.Substring(s, e - s);
                ParentForm.Text = "Recent File - " + file;

                // The wait cursor covers only the synchronous load, which runs on the calling
                // thread.
                Cursor.Current = Cursors.WaitCursor;
                LoadDLSPFile(filePath);
                Cursor.Current = Cursors.Default;
            }
            else
            {
                ErrorMsgTools.CantOpenFileError();
                ParentForm.Text = filePath;
                Data.RemoveFileFromProjectRecentList(filePath);
            }
        }

        /// <summary>
        /// Click handler for items built by UpdateRecentOpenProjectFileMenu; the path is read back
        /// from the item's Tag. Unless the engine is in NOT_RUNNING_STATE, the user must confirm
        /// stopping the computation; answering No leaves everything unchanged.
        /// </summary>
        private void TryOpenRecentFile(object sender, EventArgs e)
        {
            var engineState = IBRepresentedData.GetInstance().RealEngineState;

            bool returnCode = false;

            if (engineState == M_PROGRAM_STATE.NOT_RUNNING_STATE)
            {
                returnCode = true;
            }
            else
            {
                var lMLTool = MultiLanguageTool.GetInstance();
                var popUp = new YesNoPopUp()
                {
                    Text               = lMLTool.GetTranslateMsg(Resources.TL_Close),
                    Label              = { Text = lMLTool.GetTranslateMsg(Resources.TL_STOP_RUNNING_COMPUTATION) },
                    YesButton          = { Text = lMLTool.GetTranslateMsg(Resources.TL_Yes) },
                    NoButton           = { Text = lMLTool.GetTranslateMsg(Resources.TL_No) }
                };

                if (popUp.ShowDialog() == DialogResult.Yes)
                {
                    returnCode = true;
                }
            }

            if (returnCode)
            {
                string file = Convert.ToString(((ToolStripMenuItem) sender).Tag);
                if (File.Exists(file))
                {
                    string lfile = file.Replace("\\", "/");

                    int s = lfile.LastIndexOf("/") + 1;
                    int end = lfile.LastIndexOf(".");
                    lfile           = lfile.Substring(s, end - s);
                    ParentForm.Text = "Recent File - " + lfile;

                    Cursor.Current = Cursors.WaitCursor;
                    // Only .dlsp and .ecs files are loaded; any other existing file only changes
                    // the title and the cursor.
                    if (file.EndsWith(".dlsp") || file.EndsWith(".ecs"))
                    {
                        LoadDLSPFile(file);
                    }

                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    // A vanished file is dropped from the recent list so the next rebuild of the
                    // submenu no longer offers it.
                    ErrorMsgTools.CantOpenFileError();
                    ParentForm.Text = file;
                    Data.RemoveFileFromProjectRecentList(file);
                }
            }
        }


        /// <summary>
        /// Rebuilt on every click of the File menu. Each entry of Data.LastOpenProjectList pairs a
        /// path (Key) with a display name (Value); the copy is reversed so the list's last entry
        /// appears first. An empty list disables the submenu.
        /// </summary>
        public void UpdateRecentOpenProjectFileMenu()
        {
            // Reversing a copy leaves the shared list's order untouched.
            var reverseList = new List<KeyValuePair<string, string>>(Data.LastOpenProjectList);
            reverseList.Reverse();

            _recentProjectFileToolStripMenuItem.DropDownItems.Clear();
            _recentProjectFileToolStripMenuItem.Enabled = (reverseList.Count > 0);

            foreach (var files in reverseList)
            {
                var menuItem = new ToolStripMenuItem();
                menuItem.Tag          = files.Key;
                menuItem.ToolTipText  = files.Key;
                menuItem.Text         = files.Value;
                // An empty display name falls back to the translated "undefined" text; the path
                // stays available as tooltip and Tag.
                if (files.Value.Count() <= 0)
                {
                    var lMLTool = MultiLanguageTool.GetInstance();
                    menuItem.Text = lMLTool.GetTranslateMsg(Resources.TL_Undefined);
                }
                else
                {
                    menuItem.Text = files.Value;
                }
                menuItem.Click += TryOpenRecentFile;

                _recentProjectFileToolStripMenuItem.DropDownItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Opens a .dlsp file dialog in the DAO directory, with slashes turned into backslashes for
        /// the dialog. OK loads the chosen file and sets the title to the parent form's Name plus
        /// the file name; Cancel does nothing; any other result shows an error and resets the
        /// title.
        /// </summary>
        public void LoadProject()
        {
            string datapath = EngineWrapper.BaseDataRepresentation.GetInstance().DAOPath();
            datapath                      = datapath.Replace("/", "\\");
            _loadProjectOpenFileDialog.InitialDirectory = datapath;
            _loadProjectOpenFileDialog.FileName         = "";
            _loadProjectOpenFileDialog.Filter           = "Project files (*.dlsp) |*.dlsp|All files (*.*)|*.*";

            DialogResult lAskResult = _loadProjectOpenFileDialog.ShowDialog();

            if (lAskResult == DialogResult.OK)
            {
                string file = _loadProjectOpenFileDialog.FileName.Replace("\\", "/");
                int    s    = file.LastIndexOf("/") + 1;
                int    e    = file.LastIndexOf(".");
                file = file.Substring(s, e - s);
                ParentForm.Text = ParentForm.Name + " - " + file;
                Cursor.Current = Cursors.WaitCursor;

                LoadDLSPFile(_loadProjectOpenFileDialog.FileName);
                Cursor.Current = Cursors.Default;
            }
            else if (lAskResult != DialogResult.Cancel)
            {
                ErrorMsgTools.CantOpenFileError();
                ParentForm.Text = ParentForm.Name;
            }
        }

        /// <summary>
        /// Same stop-computation confirmation as for recent files, asked before the open dialog is
        /// shown.
        /// </summary>
        private void LoadProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var engineState = IBRepresentedData.GetInstance().RealEngineState;

            bool returnCode = false;

            if (engineState == M_PROGRAM_STATE.NOT_RUNNING_STATE)
            {
                returnCode = true;
            }
            else
            {
                var lMLTool = MultiLanguageTool.GetInstance();
                var popUp = new YesNoPopUp()
                {
                    Text               = lMLTool.GetTranslateMsg(Resources.TL_Close),
                    Label              = { Text = lMLTool.GetTranslateMsg(Resources.TL_STOP_RUNNING_COMPUTATION) },
                    YesButton          = { Text = lMLTool.GetTranslateMsg(Resources.TL_Yes) },
                    NoButton           = { Text = lMLTool.GetTranslateMsg(Resources.TL_No) }
                };

                if (popUp.ShowDialog() == DialogResult.Yes)
                {
                    returnCode = true;
                }
            }

            if (returnCode)
            {
                LoadProject();
            }
        }

        /* All child form management */

        public void ShowProbeForm()
        {
            // The form is recreated only when the Data slot is null; otherwise the existing
            // instance is shown again and raised.
            if (Data.ProbeViewForm == null)
            {
                Data.ProbeViewForm = new ProbeViewForm(this);
            }

            Data.ProbeViewForm.Show();
            Data.ProbeViewForm.BringToFront();
        }

        public void ShowIndicatorForm()
        {
            if (Data.IndicatorViewForm == null)
            {
                Data.IndicatorViewForm = new IndicatorViewForm(this);
            }

            Data.IndicatorViewForm.Show();
            Data.IndicatorViewForm.BringToFront();
        }

        private void ProbeToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowProbeForm();
        }

        /// <summary>
        /// CleanInterface sets PaletteForm to null when closing it, so after a clean this builds a
        /// fresh palette.
        /// </summary>
        public void ShowPaletteForm()
        {
            if (Data.PaletteForm == null)
            {
                Data.PaletteForm = new PaletteForm(this);
            }

            // The palette is shown only while the engine reports RUNNING; in any other state the
            // call just makes sure the form exists.
            if (Engine.GET_ENGINE_STATE() == M_IBENGINE_STATUS.RUNNING)
            {
                Data.PaletteForm.Show();
                Data.PaletteForm.BringToFront();
            }
        }

        private void PaletteToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowPaletteForm();
        }

        private void IndicatorToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowIndicatorForm();
        }

        /* Rendering view management */
        public void CreateRenderingViews(int nbViewToCreate, int viewOffset)
        {
            // Requests are ignored while an earlier creation is still queued or before this
            // control's window handle exists, since BeginInvoke needs one.
            if (!_delegateBusy && IsHandleCreated)
            {
                var attribute = new object[2];

                _delegateBusy = true;


                // The two ints are boxed into an object array in the order of the delegate's
                // parameters.
                attribute[0] = nbViewToCreate;
                attribute[1] = viewOffset;
                BeginInvoke(_generateViewDelegate, attribute);
            }
        }

        /// <summary>
        /// Builds the message from the translated location text plus the name of the default city
        /// for the unlicensed version; an unknown value appends the translated "undefined" word and
        /// a period. The popup is enlarged by 100 by 25 pixels to fit the longer text.
        /// </summary>
        private void InternalNoLicenseDetected()
        {
            var lMLTool = MultiLanguageTool.GetInstance();
            var lIBData = IBRepresentedData.GetInstance();
            var popUp   = new PopUp();

            string infoShow = lMLTool.GetTranslateMsg(Resources.TL_LOCATION_NOT_COMPATIBLE);

            switch (lIBData.DefaultCityForUnlicensedVersion)
            {
                case M_FREE_CITY_AVAILABLE.MUNICH:
                    infoShow += "Munich.";
                    break;
                case M_FREE_CITY_AVAILABLE.REYKJAVIK:
                    infoShow += "Reykjavik.";
                    break;
                case M_FREE_CITY_AVAILABLE.WELLINGTON:
                    infoShow += "Wellington.";
                    break;
                case M_FREE_CITY_AVAILABLE.SEATTLE:
                    infoShow += "Seattle.";
                    break;
                default:
                    infoShow += lMLTool.GetTranslateMsg(Resources.TL_Undefined);
                    infoShow += ".";
                    break;
            }

            infoShow                    += "\n\n";
            infoShow                    += lMLTool.GetTranslateMsg(Resources.TL_WHERE_TO_BUY);
            popUp.Height                += 100;
            popUp.Width                 += 25;
            popUp.Text                  =  lMLTool.GetTranslateMsg(Resources.TL_Close);
            popUp.Label.Text            =  infoShow;
            // The link area runs from the first "http" in the text to its end, so the address must
            // be the last thing in the combined text; e.g. 80 characters with "http" at index 50
            // give LinkArea(50, 30).
            popUp.Label.LinkArea        =  new LinkArea(infoShow.IndexOf("http"), infoShow.Count() - infoShow.IndexOf("http"));
            popUp.OkButton.Text         =  lMLTool.GetTranslateMsg(Resources.TL_OK);
            popUp.ShowDialog();
        }

        /// <summary>
        /// Can be called from a worker thread; BeginInvoke queues the modal popup on the UI thread
        /// and returns at once.
        /// </summary>
        public void NoLicenseDetected()
        {
            BeginInvoke(_noLicenseWarning);
        }

        /// <summary>
        /// Creates views numbered from viewOffset up to nbViewToCreate - 1, highest first: with 5
        /// and offset 2 the count becomes 3 and the loop builds views 4, 3 and 2. If nbViewToCreate
        /// is not above viewOffset, none are created.
        /// </summary>
        private void InternalCreateRenderingViews(int nbViewToCreate, int viewOffset)
        {
            nbViewToCreate -= viewOffset;
            while (--nbViewToCreate >= 0)
            {
                var watcher = new RenderingViewForm(nbViewToCreate + viewOffset);
                watcher.Show();
                // Show creates the window; Visible then applies the decorator setting, so with it
                // off the view exists but stays hidden.
                watcher.Visible = _renderingWindowsDecoratorVisible;
            }

            // Cleared last so CreateRenderingViews accepts new requests only after all views of
            // this batch exist.
            _delegateBusy = false;
        }

        /// <summary>
        /// The AddView form is created once and reused on later clicks.
        /// </summary>
        private void AddViewToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (Data.AddViewForm == null)
            {
                Data.AddViewForm = new AddView(this);
            }

            Data.AddViewForm.Show();
            Data.AddViewForm.BringToFront();
        }

        /// <summary>
        /// Cleans with killAllIfRequired, so each wait gives up after about 2.5 seconds and
        /// force-kills the engine thread. KillThread then asks the global engine thread to end and
        /// the second wait checks for status NONE. callFromForm is true when the parent form is
        /// already closing, so Close is not called again.
        /// </summary>
        public void Quit(bool callFromForm = false)
        {
            PrepareCleanState(true);

            Data.EngineBridge.KillThread();

            WaitEngineGlobalThreadStop(true);

            if (!callFromForm)
            {
                ParentForm.Close();
            }
        }

        private void QuitToolStripMenuItemClick(object sender, EventArgs e)
        {
            Quit(false);
        }

        /* Multithreaded function */
        private void PutTaskDelay(int nbMilliSec = 333)
        {
            // Sleeps the calling thread; from a menu handler this blocks the UI thread, so the
            // window does not repaint during the waits below.
            System.Threading.Thread.Sleep(nbMilliSec);
        }

        /// <summary>
        /// Polls every 333 ms while the bridge still reports a loaded project, with no time limit.
        /// </summary>
        private void LaunchEngine()
        {
            while (Data.EngineBridge.IsProjectLoaded())
            {
                PutTaskDelay();
            }

            Data.EngineBridge.LaunchEngine();
        }

        /// <summary>
        /// Polls Data.RenderingStopAsked until it reads false. With killAllIfRequired it checks at
        /// most ten times 250 ms apart, about 2.5 seconds, then force-kills the engine thread and
        /// returns; without it the loop has no limit.
        /// </summary>
        private void WaitEngineStop(bool killAllIfRequired = false)
        {
            if (killAllIfRequired)
            {
                int lCount = 0;
                while (Data.RenderingStopAsked)
                {
                    PutTaskDelay(250);
                    ++lCount;
                    if (lCount == 10)
                    {
                        Data.EngineBridge.FORCEKillEngineThread();
                        return;
                    }
                }
                return;
            }

            while (Data.RenderingStopAsked)
            {
                PutTaskDelay();
            }
        }

        /// <summary>
        /// Same pattern as WaitEngineStop, but it waits for GlobalThreadStatus to reach NONE.
        /// </summary>
        private void WaitEngineGlobalThreadStop(bool killAllIfRequired = false)
        {
            if (killAllIfRequired)
            {
                int lCount = 0;
                while (Data.EngineBridge.GlobalThreadStatus != ENGINE_THREAD_STATUS.NONE)
                {
                    PutTaskDelay(250);
                    ++lCount;
                    if (lCount == 10)
                    {
                        Data.EngineBridge.FORCEKillEngineThread();
                        return;
                    }
                }
                return;
            }

            while (Data.EngineBridge.GlobalThreadStatus != ENGINE_THREAD_STATUS.NONE)
            {
                PutTaskDelay();
            }
        }

        /// <summary>
        /// Order matters: end the indicator loop, flag the stop if running, push clear-probe and
        /// stop-rendering requests, wait, clear the flag, close the views, reset engine state, then
        /// reset the interface. The flag is set only in RUNNING state, so otherwise WaitEngineStop
        /// returns at once.
        /// </summary>
        public void PrepareCleanState(bool killAllIfRequired = false)
        {
            var        lInput = InputWrapper.GetInstance();
            
            int        lNb    = Data.RenderingViewFormList.Count;

            Cursor.Current = Cursors.WaitCursor;

            if (Data.IndicatorViewForm.Visible)
            {
                Data.IndicatorViewForm.EndComputationLoop();
            }

            if (Engine.GET_ENGINE_STATE() == M_IBENGINE_STATUS.RUNNING)
            {
                Data.RenderingStopAsked = true;
            }


            lInput.PushClearProbe();
            lInput.PushStopRendering();

            WaitEngineStop(killAllIfRequired);

            // Cleared after the wait so that a forced kill on timeout does not leave the stop flag
            // set for the next load.
            Data.RenderingStopAsked = false;

            // Iterates backwards over the count taken at entry, so indices stay valid if Close
            // removes a form from RenderingViewFormList.
            while (--lNb >= 0)
            {
                Data.RenderingViewFormList[lNb].Close();
            }

            Engine.RESET_ENGINE_STATE();
            CleanInterface();
        }

        /// <summary>
        /// Disables every project-dependent menu, then closes visible tool forms. The palette and
        /// option forms are also set to null so they are rebuilt next time; the indicator, probe,
        /// material and batch generation forms are only closed and kept.
        /// </summary>
        public void CleanInterface()
        {
            _projectOptionToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Enabled     = false;
            saveAsToolStripMenuItem.Enabled   = false;
            _exportProjectStripMenuItem.Enabled       = false;
            _exportAllResultToolStripMenuItem.Enabled = false;
            _generateBatchMenuItem.Enabled    = false;
            _windowToolStripMenuItem.Enabled  = false;
            

            Cursor.Current = Cursors.Default;

            if (Data.PaletteForm != null && Data.PaletteForm.Visible)
            {
                Data.PaletteForm.Close();
                Data.PaletteForm = null;
            }

            if (Data.OptionForm != null && Data.OptionForm.Visible)
            {
                Data.OptionForm.Close();
                Data.OptionForm = null;
            }

            if (!_keepBatchGenerationFormHidden &&
                Data.BatchGenerationForm != null && Data.BatchGenerationForm.Visible)
            {
                Data.BatchGenerationForm.Close();
            }

            if (Data.IndicatorViewForm != null && Data.IndicatorViewForm.Visible)
            {
                // The indicator form is cleaned before closing, so its content does not carry over
                // to the next project.
                Data.IndicatorViewForm.Clean();
                Data.IndicatorViewForm.Close();
            }

            if (Data.ProbeViewForm != null && Data.ProbeViewForm.Visible)
            {
                Data.ProbeViewForm.Close();
            }

            if (Data.MaterialManagerForm != null && Data.MaterialManagerForm.Visible)
            {
                Data.MaterialManagerForm.Close();
            }
        }

        /// <summary>
        /// Pushes a global export request, then polls every 100 ms for EVENT_EXPORT_DONE with no
        /// time limit, blocking the calling thread. Once done, the path read from
        /// TemporaryExportFilePath is shown in a non-modal ExportDoneForm.
        /// </summary>
        public void ExportProject()
        {
            IBRepresentedData     lIBData   = IBRepresentedData.GetInstance();
            MultiLanguageTool     lMLTool   = MultiLanguageTool.GetInstance();
            InputWrapper          lInput    = InputWrapper.GetInstance();
            OuputEventWrapper     lEvents   = OuputEventWrapper.GetInstance();
            ExportDoneForm        lResult   = new ExportDoneForm();

            Cursor.Current = Cursors.WaitCursor;
            lInput.PushGlobalExport();

            while (!lEvents.IsEventTriggered(M_EVENT.EVENT_EXPORT_DONE))
            {
                System.Threading.Thread.Sleep(100);
            }

            string path   = lIBData.TemporaryExportFilePath;

            lResult.Text                       = lMLTool.GetTranslateMsg(Resources.TL_Exported_All);
            lResult.CloseButton.Text           = lMLTool.GetTranslateMsg(Resources.TL_Close);
            lResult.ExportedPathTextBox.Text   = path;
            lResult.DefaultMessageLabel.Text   = lMLTool.GetTranslateMsg(Resources.TL_GLOBAL_EXPORT_DONE);
            lResult.Show();
            lResult.BringToFront();
            lResult.Focus();
            Cursor.Current = Cursors.Default;

            lResult.Show();
        }

        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportProject();
        }

        /// <summary>
        /// The option form is created once; Initialize runs only while the form is hidden, so an
        /// open form keeps the user's unsaved edits.
        /// </summary>
        private void OptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Data.OptionForm == null)
            {
                Data.OptionForm = new OptionForm(this);
            }
            if (!Data.OptionForm.Visible)
            {
                Data.OptionForm.Initialize();
                Data.OptionForm.Show();
            }
            Data.OptionForm.BringToFront();
        }

        private void LanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Data.LanguageForm == null)
            {
                Data.LanguageForm = new LanguageForm(this);
            }
            Data.LanguageForm.Show();
            Data.LanguageForm.BringToFront();
        }

        private void SoftwareOptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Data.SoftwareOptionForm == null)
            {
                Data.SoftwareOptionForm = new SoftwareOptionForm(this);
            }

            Data.SoftwareOptionForm.Show();
            Data.SoftwareOptionForm.BringToFront();
        }

        /// <summary>
        /// Only queues a save request through InputWrapper and returns without waiting for it.
        /// </summary>
        public void SaveProject()
        {
            var lInput = InputWrapper.GetInstance();
            lInput.PushSave();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        /// <summary>
        /// The dialog adds .dlsp when no extension is typed; the chosen path goes to PushSaveAs.
        /// The designer keeps this menu item invisible.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fileDialog = new SaveFileDialog();

            fileDialog.Filter     = @"Project files (*.dlsp) |*.dlsp|All files (*.*)|*.*";
            fileDialog.DefaultExt = ".dlsp";
            fileDialog.AddExtension = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                var lInput = InputWrapper.GetInstance();
                lInput.PushSaveAs(fileDialog.FileName);
            }
        }

        /// <summary>
        /// Flips the shared setting and applies it to every existing view; views created later pick
        /// it up in InternalCreateRenderingViews.
        /// </summary>
        private void SwitchRenderingWindowsDecoratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _renderingWindowsDecoratorVisible = !_renderingWindowsDecoratorVisible;
            foreach (RenderingViewForm form in Data.RenderingViewFormList)
            {
                form.SwitchRenderingViews(_renderingWindowsDecoratorVisible);
            }
        }

        /// <summary>
        /// Pushes a replace request to the engine, then cascades the view forms 25 pixels apart:
        /// the first at (10,10), the next at (35,35), then (60,60).
        /// </summary>
        private void ResetViewPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i = 10;

            InputWrapper lInput = InputWrapper.GetInstance();
            lInput.PushReplaceRenderingViews();

            foreach (RenderingViewForm form in Data.RenderingViewFormList)
            {
                form.Left = i;
                form.Top  = i;
                i         += 25;
            }
        }

        private void SwitchShortcuts_Click(object sender, EventArgs e)
        {
            if (_shortcutsHidden)
            {
                ShowShortcuts();
            }
            else
            {
                HideShortcuts();
            }
        }

        public void ViewHelp()
        {
            string helpUrl = MultiLanguageTool.GetInstance().GetTranslateMsg(Resources.TL_HelpURL);
            string exePath = Path.GetDirectoryName(Application.ExecutablePath);

            exePath = exePath.Replace('\\', '/');

            helpUrl = "file:///" + exePath + "/" + helpUrl;
            Process.Start(helpUrl);
        }

        private void ViewHelp_Click(object sender, EventArgs e)
        {
            ViewHelp();
        }

        /// <summary>
        /// Same URL building as ViewHelp, using the translated About resource.
        /// </summary>
        public void ShowAboutForm()
        {
            string aboutUrl = MultiLanguageTool.GetInstance().GetTranslateMsg(Resources.TL_AboutURL);
            string exePath = Path.GetDirectoryName(Application.ExecutablePath);

            exePath  = exePath.Replace('\\', '/');
            aboutUrl = "file:///" + exePath + "/" + aboutUrl;
            Process.Start(aboutUrl);
        }

        private void About_Click(object sender, EventArgs e)
        {
            ShowAboutForm();
        }

        /// <summary>
        /// Zips the whole DAO directory into a temporary file, then moves it to the chosen path. An
        /// existing target is deleted first because File.Move fails when the destination exists.
        /// The completion form shows the target folder, not the archive's full path.
        /// </summary>
        public void ExportProjectArchive()
        {
            var fileDialog = new SaveFileDialog();

            fileDialog.Filter     = @"Zip files (*.zip) |*.zip|All files (*.*)|*.*";
            fileDialog.DefaultExt = ".zip";
            fileDialog.AddExtension = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                var    lResult           = new ExportDoneForm();
                var    lMLTool           = MultiLanguageTool.GetInstance();
                var    lProjectDirectory = BaseDataRepresentation.GetInstance().DAOPath();
                // Seconds since the Unix epoch, formatted with "0" so the temporary name holds a
                // whole number without decimals.
                double totalSeconds      = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                string tmpFile           = Path.GetTempPath()
                                               + "tmpzipfile-"+ totalSeconds.ToString("0");
                string directory         = Path.GetDirectoryName(fileDialog.FileName).Replace('\\', '/');

                Cursor.Current = Cursors.WaitCursor;
                // A trailing slash is removed from the DAO path before zipping.
                if (lProjectDirectory[lProjectDirectory.Count() - 1] == '/')
                {
                    lProjectDirectory = lProjectDirectory.Substring(0, lProjectDirectory.Count() - 1);
                }
                ZipFile.CreateFromDirectory(lProjectDirectory, tmpFile);
                if (File.Exists(fileDialog.FileName))
                {
                    File.Delete(fileDialog.FileName);
                }
                File.Move(tmpFile, fileDialog.FileName);

                lResult.Text                       = lMLTool.GetTranslateMsg(Resources.TL_ExportProject);
                lResult.CloseButton.Text           = lMLTool.GetTranslateMsg(Resources.TL_Close);
                lResult.ExportedPathTextBox.Text   = directory;
                lResult.DefaultMessageLabel.Text   = lMLTool.GetTranslateMsg(Resources.TL_Export_Project_Done);
                lResult.Show();
                lResult.BringToFront();
                lResult.Focus();
                Cursor.Current = Cursors.Default;

                lResult.Show();
            }
        }

        private void ExportProjectArchive_Click(object sender, EventArgs e)
        {
            ExportProjectArchive();
        }

        private void UpdateFileMenuClick(object sender, EventArgs e)
        {
            UpdateRecentOpenProjectFileMenu();
        }

        private void _mainMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// The safe-mode menu item uses Data.EnableColor when on and the system control color when
        /// off.
        /// </summary>
        public void CheckSafeMode()
        {
            if (Data.SafeMode)
                _failsafetoolStripMenuItem.BackColor = Data.EnableColor;
            else
                _failsafetoolStripMenuItem.BackColor = SystemColors.Control;

        }

        private void _failsafetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the shared flag and recolors the menu item right away.
            Data.SafeMode = !Data.SafeMode;

            CheckSafeMode();
        }

        /// <summary>
        /// Sets the title, cleans state, then has the DAO load the batch file. The project file
        /// comes from the batch DAO's global path, not from the user's choice. The outer catch
        /// passes only the batch path to LoadingFileError; the log keeps the full message and stack
        /// trace.
        /// </summary>
        public void LoadBatchFile(string batchFile)
        {
            try
            {
                string file = batchFile.Replace("\\", "/");
                int    s    = file.LastIndexOf("/") + 1;
                int    e    = file.LastIndexOf(".");
                file = file.Substring(s, e - s);
                ParentForm.Text = ParentForm.Name + " - " + file;
                Cursor.Current = Cursors.WaitCursor;

                PrepareCleanState();

                LoggerWrapper.PushLog(M_LOGTYPE.LOG_DEBUG, "load batch file");

                Data.LoadingForm.Visible      = false;
                Data.BatchLoadingForm.Visible = false;

                Data.DaoManipulator.LoadBatchFile(batchFile);
                Data.BatchFilename = batchFile;
                Data.ProjectFilename = Data.DaoManipulator.GetBatchDAO().GetGlobalDAOPath();

                try
                {
                    Data.BaseDataRepresentation.SetEngineBehavior(M_PROGRAM_BEHAVIOR.BATCH);
                    // An end left by a batch nobody waited for (-b) must not end this batch's wait.
                    Data.BatchStep = BATCHSTEP.BATCHSTEP_NONE;
                    LaunchEngine();
                    Data.LoadingForm.StartLoadingJob();
                    Data.LoadingForm.Visible = false;
                    Data.LogInfo();
                }
                catch (Exception exception)
                {
                    string msg = exception.Message + exception.StackTrace;
                    msg += "\n\t load dlsb file error: " + batchFile;
                    LoggerWrapper.PushLog(M_LOGTYPE.LOG_ERROR, msg);
                    ErrorMsgTools.LoadingError(msg);
                }
            }
            catch (Exception exception)
            {
                string msg = exception.Message + exception.StackTrace;
                msg += "\n\t load dlsb file error: " + batchFile;
                LoggerWrapper.PushLog(M_LOGTYPE.LOG_ERROR, msg);
                ErrorMsgTools.LoadingFileError(batchFile);
            }
        }

        /// <summary>
        /// UseSaveFileForBatch starts true. If "&lt;chosen file&gt;.save" exists the user is asked,
        /// and No clears it; when no such file exists the flag stays true. The message "batch
        /// terminated" is logged on every path, including Cancel.
        /// </summary>
        public void LoadBatchProject()
        {
            var lIBData   = IBRepresentedData.GetInstance();

            string datapath = EngineWrapper.BaseDataRepresentation.GetInstance().DAOPath();
            LoggerWrapper.PushLog(M_LOGTYPE.LOG_DEBUG, "starting batch project");

            Data.LoadingForm.Visible      = false;
            Data.BatchLoadingForm.Visible = false;

            lIBData.UseSaveFileForBatch = true;
            datapath                    = datapath.Replace("/", "\\");

            _loadProjectOpenFileDialog.InitialDirectory = datapath;
            _loadProjectOpenFileDialog.FileName         = "";
            _loadProjectOpenFileDialog.Filter           = "Batch files (*.dlsb) |*.dlsb|All files (*.*)|*.*";

            DialogResult lAskResult = _loadProjectOpenFileDialog.ShowDialog();

            if (lAskResult == DialogResult.OK)
            {
                if (File.Exists(_loadProjectOpenFileDialog.FileName + ".save"))
                {
                    var lMLTool = MultiLanguageTool.GetInstance();
                    var popUp = new YesNoPopUp()
                    {
                        Text               = lMLTool.GetTranslateMsg(Resources.TL_Close),
                        Label              = { Text = lMLTool.GetTranslateMsg(Resources.TL_BATCH_LOADSAVE) },
                        YesButton          = { Text = lMLTool.GetTranslateMsg(Resources.TL_Yes) },
                        NoButton           = { Text = lMLTool.GetTranslateMsg(Resources.TL_No) }
                    };

                    if (popUp.ShowDialog() == DialogResult.No)
                    {
                        lIBData.UseSaveFileForBatch = false;
                    }
                    else
                    {
                        lIBData.UseSaveFileForBatch = true;
                    }
                }

                LoadBatchFile(_loadProjectOpenFileDialog.FileName);
                // The loading job runs here as well as inside LoadBatchFile, followed by the batch
                // job; both forms are hidden again after each.
                Data.LoadingForm.StartLoadingJob();
                Data.LoadingForm.Visible = false;
                Data.BatchLoadingForm.StartBatchJob();
                Data.BatchLoadingForm.Visible = false;
                Cursor.Current                = Cursors.Default;
            }
            else if (lAskResult != DialogResult.Cancel)
            {
                ErrorMsgTools.CantOpenFileError();
                ParentForm.Text = ParentForm.Name;
                LoggerWrapper.PushLog(M_LOGTYPE.LOG_DEBUG, "batch canceled");
            }

            LoggerWrapper.PushLog(M_LOGTYPE.LOG_DEBUG, "batch terminated");
        }

        /// <summary>
        /// Same stop-computation confirmation as the other load handlers, asked before the batch
        /// file dialog.
        /// </summary>
        private void _doComputeBatchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var engineState = IBRepresentedData.GetInstance().RealEngineState;
            bool returnCode = false;

            if (engineState == M_PROGRAM_STATE.NOT_RUNNING_STATE)
            {
                returnCode = true;
            }
            else
            {
                var lMLTool = MultiLanguageTool.GetInstance();
                var popUp = new YesNoPopUp()
                {
                    Text               = lMLTool.GetTranslateMsg(Resources.TL_Close),
                    Label              = { Text = lMLTool.GetTranslateMsg(Resources.TL_STOP_RUNNING_COMPUTATION) },
                    YesButton          = { Text = lMLTool.GetTranslateMsg(Resources.TL_Yes) },
                    NoButton           = { Text = lMLTool.GetTranslateMsg(Resources.TL_No) }
                };

                if (popUp.ShowDialog() == DialogResult.Yes)
                {
                    returnCode = true;
                }
            }

            if (returnCode)
            {
                LoadBatchProject();
            }
        }

        /// <summary>
        /// Saves all DAO data first so batch generation sees the current project state.
        /// </summary>
        private void _generateBatchMenuItem_Click(object sender, EventArgs e)
        {
            DaoManipulator.GetInstance().SaveEverything();
            Data.BatchGenerationForm.ShowBatchGeneration();
        }

        public void ShowAnalyser()
        {
            var lMLTool = MultiLanguageTool.GetInstance();

            string fileName = _tmpPath;

            fileName = fileName.Replace("\\", "/");
            fileName = "file:///" + fileName + "?lang=" + lMLTool.ActualCulture;
            Data.BrowserForm.SetUrl(fileName);
            Data.BrowserForm.Show();
        }


        /// <summary>
        /// Variant for a given file, with no language query appended.
        /// </summary>
        public void ShowAnalyser(string path)
        {
            path = path.Replace("\\", "/");
            path = "file:///" + path;

            Data.BrowserForm.SetUrl(path);
            Data.BrowserForm.Show();
        }

        private void _openBatchResultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string datapath = BaseDataRepresentation.GetInstance().DAOPath();

            datapath                      = datapath.Replace("/", "\\");
            _loadProjectOpenFileDialog.InitialDirectory = datapath;
            _loadProjectOpenFileDialog.FileName         = "";
            // The filter matches only files named analyser.html.
            _loadProjectOpenFileDialog.Filter = "result file|analyser.html";

            if (_loadProjectOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ShowAnalyser(_loadProjectOpenFileDialog.FileName);
            }
        }

        /// <summary>
        /// The material form is created once and reused; it is shown but not raised to the front.
        /// </summary>
        private void _materialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Data.MaterialManagerForm == null)
            {
                Data.MaterialManagerForm = new MaterialManagerForm();
            }

            Data.MaterialManagerForm.Show();
        }

        /* Designer */

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu tree, wires each handler and reads the info text from resources. Each
        /// item's Tag holds a TL_ key. Items that need a loaded project start disabled, and Save As
        /// is hidden. Layout is suspended while the controls are built.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MainView));

            _loadProjectOpenFileDialog                        = new OpenFileDialog();
            _infoTextBox                                      = new RichTextBox();
            _mainMenuStrip                                    = new MenuStrip();
            loadProjectToolStripMenuItem                      = new ToolStripMenuItem();
            _loadProjectToolStripMenuItem                     = new ToolStripMenuItem();
            _recentProjectFileToolStripMenuItem               = new ToolStripMenuItem();
            toolStripSeparator5                               = new ToolStripSeparator();
            saveToolStripMenuItem                             = new ToolStripMenuItem();
            saveAsToolStripMenuItem                           = new ToolStripMenuItem();
            _exportProjectStripMenuItem                       = new ToolStripMenuItem();
            toolStripSeparator3                               = new ToolStripSeparator();
            _exportAllResultToolStripMenuItem                 = new ToolStripMenuItem();
            toolStripSeparator7                               = new ToolStripSeparator();
            _quitToolStripMenuItem                            = new ToolStripMenuItem();
            exportToolStripMenuItem1                          = new ToolStripMenuItem();
            _generateBatchMenuItem                            = new ToolStripMenuItem();
            toolStripSeparator8                               = new ToolStripSeparator();
            _doComputeBatchToolStripMenuItem                  = new ToolStripMenuItem();
            toolStripMenuItem1                                = new ToolStripMenuItem();
            _projectOptionToolStripMenuItem                   = new ToolStripMenuItem();
            _windowToolStripMenuItem                          = new ToolStripMenuItem();
            _probeToolStripMenuItem                           = new ToolStripMenuItem();
            _paletteToolStripMenuItem                         = new ToolStripMenuItem();
            _indicatorToolStripMenuItem                       = new ToolStripMenuItem();
            _materialToolStripMenuItem                        = new ToolStripMenuItem();
            toolStripSeparator1                               = new ToolStripSeparator();
            switchRenderingWindowsDecoratorToolStripMenuItem  = new ToolStripMenuItem();
            toolStripSeparator2                               = new ToolStripSeparator();
            resetViewPositionToolStripMenuItem                = new ToolStripMenuItem();
            _addViewToolStripMenuItem                         = new ToolStripMenuItem();
            shortcutsToolStripMenuItem                        = new ToolStripMenuItem();
            _failsafetoolStripMenuItem                        = new ToolStripMenuItem();
            helpToolStripMenuItem                             = new ToolStripMenuItem();
            optionsDuLogicielToolStripMenuItem                = new ToolStripMenuItem();
            toolStripSeparator6                               = new ToolStripSeparator();
            _tutorialToolStripMenuItem                        = new ToolStripMenuItem();
            toolStripSeparator4                               = new ToolStripSeparator();
            _aboutToolStripMenuItem                           = new ToolStripMenuItem();
            _mainMenuStrip.SuspendLayout();
            SuspendLayout();

            // _loadProjectOpenFileDialog
            _loadProjectOpenFileDialog.FileName         = "openFileDialog";
            _loadProjectOpenFileDialog.RestoreDirectory = true;

            // _infoTextBox
            _infoTextBox.Anchor    = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _infoTextBox.BackColor = SystemColors.Control;
            _infoTextBox.Font      = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _infoTextBox.Location  = new Point(3, 27);
            _infoTextBox.Name      = "_infoTextBox";
            _infoTextBox.ReadOnly  = true;
            _infoTextBox.Size      = new System.Drawing.Size(508, 162);
            _infoTextBox.TabIndex  = 2;
            _infoTextBox.Tag       = "TL_MAININFO";
            _infoTextBox.Text      = resources.GetString("_infoTextBox.Text");

            // _mainMenuStrip
            _mainMenuStrip.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _mainMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                loadProjectToolStripMenuItem,
                exportToolStripMenuItem1,
                _projectOptionToolStripMenuItem,
                _windowToolStripMenuItem,
                shortcutsToolStripMenuItem,
                _failsafetoolStripMenuItem,
                helpToolStripMenuItem
            });
            _mainMenuStrip.Location         = new Point(0, 0);
            _mainMenuStrip.Name             = "_mainMenuStrip";
            _mainMenuStrip.ShowItemToolTips = true;
            _mainMenuStrip.Size             = new System.Drawing.Size(511, 24);
            _mainMenuStrip.TabIndex         = 1;
            _mainMenuStrip.Text             = "menuStrip1";
            _mainMenuStrip.ItemClicked     += _mainMenuStrip_ItemClicked;

            // loadProjectToolStripMenuItem
            loadProjectToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                _loadProjectToolStripMenuItem,
                _recentProjectFileToolStripMenuItem,
                toolStripSeparator5,
                saveToolStripMenuItem,
                saveAsToolStripMenuItem,
                _exportProjectStripMenuItem,
                toolStripSeparator3,
                _exportAllResultToolStripMenuItem,
                toolStripSeparator7,
                _quitToolStripMenuItem
            });
            loadProjectToolStripMenuItem.Name   = "loadProjectToolStripMenuItem";
            loadProjectToolStripMenuItem.Size   = new System.Drawing.Size(40, 20);
            loadProjectToolStripMenuItem.Tag    = "TL_File";
            loadProjectToolStripMenuItem.Text   = "File";
            loadProjectToolStripMenuItem.Click += UpdateFileMenuClick;

            // _loadProjectToolStripMenuItem
            _loadProjectToolStripMenuItem.Name   = "_loadProjectToolStripMenuItem";
            _loadProjectToolStripMenuItem.Size   = new System.Drawing.Size(191, 22);
            _loadProjectToolStripMenuItem.Tag    = "TL_Open_Project";
            _loadProjectToolStripMenuItem.Text   = "Open Project";
            _loadProjectToolStripMenuItem.Click += LoadProjectToolStripMenuItem_Click;

            // _recentProjectFileToolStripMenuItem
            _recentProjectFileToolStripMenuItem.Enabled = false;
            _recentProjectFileToolStripMenuItem.Name    = "_recentProjectFileToolStripMenuItem";
            _recentProjectFileToolStripMenuItem.Size    = new System.Drawing.Size(191, 22);
            _recentProjectFileToolStripMenuItem.Tag     = "TL_Open_Project_Recent";
            _recentProjectFileToolStripMenuItem.Text    = "Recent open project";

            // toolStripSeparator5
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(188, 6);

            // saveToolStripMenuItem
            saveToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Name    = "saveToolStripMenuItem";
            saveToolStripMenuItem.Size    = new System.Drawing.Size(191, 22);
            saveToolStripMenuItem.Tag     = "TL_Save";
            saveToolStripMenuItem.Text    = "Save";
            saveToolStripMenuItem.Click  += SaveToolStripMenuItem_Click;

            // saveAsToolStripMenuItem
            saveAsToolStripMenuItem.Enabled = false;
            saveAsToolStripMenuItem.Name    = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size    = new System.Drawing.Size(191, 22);
            saveAsToolStripMenuItem.Tag     = "TL_Save_As_DOTDOTDOT";
            saveAsToolStripMenuItem.Text    = "Save As...";
            saveAsToolStripMenuItem.Visible = false;
            saveAsToolStripMenuItem.Click  += SaveAsToolStripMenuItem_Click;

            // _exportProjectStripMenuItem
            _exportProjectStripMenuItem.Enabled = false;
            _exportProjectStripMenuItem.Name    = "_exportProjectStripMenuItem";
            _exportProjectStripMenuItem.Size    = new System.Drawing.Size(191, 22);
            _exportProjectStripMenuItem.Tag     = "TL_ExportProject";
            _exportProjectStripMenuItem.Text    = "Export Project";
            _exportProjectStripMenuItem.Click  += ExportProjectArchive_Click;

            // toolStripSeparator3
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(188, 6);

            // _exportAllResultToolStripMenuItem
            _exportAllResultToolStripMenuItem.Enabled = false;
            _exportAllResultToolStripMenuItem.Name    = "_exportAllResultToolStripMenuItem";
            _exportAllResultToolStripMenuItem.Size    = new System.Drawing.Size(191, 22);
            _exportAllResultToolStripMenuItem.Tag     = "TL_ExportAllResult";
            _exportAllResultToolStripMenuItem.Text    = "Export All Results";
            _exportAllResultToolStripMenuItem.Click  += ExportToolStripMenuItem_Click;

            // toolStripSeparator7
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(188, 6);

            // _quitToolStripMenuItem
            _quitToolStripMenuItem.Name   = "_quitToolStripMenuItem";
            _quitToolStripMenuItem.Size   = new System.Drawing.Size(191, 22);
            _quitToolStripMenuItem.Tag    = "TL_Quit";
            _quitToolStripMenuItem.Text   = "Quit";
            _quitToolStripMenuItem.Click += QuitToolStripMenuItemClick;

            // exportToolStripMenuItem1
            exportToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[]
            {
                _generateBatchMenuItem,
                toolStripSeparator8,
                _doComputeBatchToolStripMenuItem,
                toolStripMenuItem1
            });
            exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            exportToolStripMenuItem1.Size = new System.Drawing.Size(71, 20);
            exportToolStripMenuItem1.Tag  = "TL_Compute";
            exportToolStripMenuItem1.Text = "Compute";

            // _generateBatchMenuItem
            _generateBatchMenuItem.Enabled = false;
            _generateBatchMenuItem.Name    = "_generateBatchMenuItem";
            _generateBatchMenuItem.Size    = new System.Drawing.Size(180, 22);
            _generateBatchMenuItem.Tag     = "TL_GenerateBatch";
            _generateBatchMenuItem.Text    = "Generate Batch";
            _generateBatchMenuItem.Click  += _generateBatchMenuItem_Click;

            // toolStripSeparator8
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(177, 6);

            // _doComputeBatchToolStripMenuItem
            _doComputeBatchToolStripMenuItem.Name   = "_doComputeBatchToolStripMenuItem";
            _doComputeBatchToolStripMenuItem.Size   = new System.Drawing.Size(180, 22);
            _doComputeBatchToolStripMenuItem.Tag    = "TL_Start";
            _doComputeBatchToolStripMenuItem.Text   = "Start";
            _doComputeBatchToolStripMenuItem.Click += _doComputeBatchToolStripMenuItem_Click;

            // toolStripMenuItem1
            toolStripMenuItem1.Name   = "toolStripMenuItem1";
            toolStripMenuItem1.Size   = new System.Drawing.Size(180, 22);
            toolStripMenuItem1.Tag    = "TL_Open_result";
            toolStripMenuItem1.Text   = "Open result";
            toolStripMenuItem1.Click += _openBatchResultToolStripMenuItem_Click;

            // _projectOptionToolStripMenuItem
            _projectOptionToolStripMenuItem.Enabled = false;
            _projectOptionToolStripMenuItem.Name    = "_projectOptionToolStripMenuItem";
            _projectOptionToolStripMenuItem.Size    = new System.Drawing.Size(63, 20);
            _projectOptionToolStripMenuItem.Tag     = "TL_Options";
            _projectOptionToolStripMenuItem.Text    = "Options";
            _projectOptionToolStripMenuItem.Click  += OptionToolStripMenuItem_Click;

            // _windowToolStripMenuItem
            _windowToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                _probeToolStripMenuItem,
                _paletteToolStripMenuItem,
                _indicatorToolStripMenuItem,
                _materialToolStripMenuItem,
                toolStripSeparator1,
                switchRenderingWindowsDecoratorToolStripMenuItem,
                toolStripSeparator2,
                resetViewPositionToolStripMenuItem,
                _addViewToolStripMenuItem
            });
            _windowToolStripMenuItem.Enabled = false;
            _windowToolStripMenuItem.Name    = "_windowToolStripMenuItem";
            _windowToolStripMenuItem.Size    = new System.Drawing.Size(72, 20);
            _windowToolStripMenuItem.Tag     = "TL_Windows";
            _windowToolStripMenuItem.Text    = "Windows";

            // _probeToolStripMenuItem
            _probeToolStripMenuItem.Name   = "_probeToolStripMenuItem";
            _probeToolStripMenuItem.Size   = new System.Drawing.Size(292, 22);
            _probeToolStripMenuItem.Tag    = "TL_Probe";
            _probeToolStripMenuItem.Text   = "Probe";
            _probeToolStripMenuItem.Click += ProbeToolStripMenuItemClick;

            // _paletteToolStripMenuItem
            _paletteToolStripMenuItem.Name   = "_paletteToolStripMenuItem";
            _paletteToolStripMenuItem.Size   = new System.Drawing.Size(292, 22);
            _paletteToolStripMenuItem.Tag    = "TL_Palette";
            _paletteToolStripMenuItem.Text   = "Palette";
            _paletteToolStripMenuItem.Click += PaletteToolStripMenuItemClick;

            // _indicatorToolStripMenuItem
            _indicatorToolStripMenuItem.Name   = "_indicatorToolStripMenuItem";
            _indicatorToolStripMenuItem.Size   = new System.Drawing.Size(292, 22);
            _indicatorToolStripMenuItem.Tag    = "TL_Indicator_WINDOWSHORTCUT";
            _indicatorToolStripMenuItem.Text   = "Indicators";
            _indicatorToolStripMenuItem.Click += IndicatorToolStripMenuItemClick;

            // _materialToolStripMenuItem
            _materialToolStripMenuItem.Name   = "_materialToolStripMenuItem";
            _materialToolStripMenuItem.Size   = new System.Drawing.Size(292, 22);
            _materialToolStripMenuItem.Tag    = "TL_Material";
            _materialToolStripMenuItem.Text   = "Material";
            _materialToolStripMenuItem.Click += _materialToolStripMenuItem_Click;

            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(289, 6);

            // switchRenderingWindowsDecoratorToolStripMenuItem
            switchRenderingWindowsDecoratorToolStripMenuItem.Name   = "switchRenderingWindowsDecoratorToolStripMenuItem";
            switchRenderingWindowsDecoratorToolStripMenuItem.Size   = new System.Drawing.Size(292, 22);
            switchRenderingWindowsDecoratorToolStripMenuItem.Tag    = "TL_Switch_Rendering_Windows_Decorator";
            switchRenderingWindowsDecoratorToolStripMenuItem.Text   = "Switch Rendering Windows Decorator";
            switchRenderingWindowsDecoratorToolStripMenuItem.Click += SwitchRenderingWindowsDecoratorToolStripMenuItem_Click;

            // toolStripSeparator2
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(289, 6);

            // resetViewPositionToolStripMenuItem
            resetViewPositionToolStripMenuItem.Name   = "resetViewPositionToolStripMenuItem";
            resetViewPositionToolStripMenuItem.Size   = new System.Drawing.Size(292, 22);
            resetViewPositionToolStripMenuItem.Tag    = "TL_Reorganise_Windows";
            resetViewPositionToolStripMenuItem.Text   = "Reorganise Windows";
            resetViewPositionToolStripMenuItem.Click += ResetViewPositionToolStripMenuItem_Click;

            // _addViewToolStripMenuItem
            _addViewToolStripMenuItem.Name   = "_addViewToolStripMenuItem";
            _addViewToolStripMenuItem.Size   = new System.Drawing.Size(292, 22);
            _addViewToolStripMenuItem.Tag    = "TL_Add_View";
            _addViewToolStripMenuItem.Text   = "Add View";
            _addViewToolStripMenuItem.Click += AddViewToolStripMenuItemClick;

            // shortcutsToolStripMenuItem
            shortcutsToolStripMenuItem.Name   = "shortcutsToolStripMenuItem";
            shortcutsToolStripMenuItem.Size   = new System.Drawing.Size(74, 20);
            shortcutsToolStripMenuItem.Tag    = "TL_Shortcuts";
            shortcutsToolStripMenuItem.Text   = "Shortcuts";
            shortcutsToolStripMenuItem.Click += SwitchShortcuts_Click;

            // _failsafetoolStripMenuItem
            _failsafetoolStripMenuItem.Name   = "_failsafetoolStripMenuItem";
            _failsafetoolStripMenuItem.Size   = new System.Drawing.Size(82, 20);
            _failsafetoolStripMenuItem.Tag    = "TL_FailSafe_Mode";
            _failsafetoolStripMenuItem.Text   = "Safe mode";
            _failsafetoolStripMenuItem.Click += _failsafetoolStripMenuItem_Click;

            // helpToolStripMenuItem
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                optionsDuLogicielToolStripMenuItem,
                toolStripSeparator6,
                _tutorialToolStripMenuItem,
                toolStripSeparator4,
                _aboutToolStripMenuItem
            });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            helpToolStripMenuItem.Tag  = "TL_Help";
            helpToolStripMenuItem.Text = "Help";

            // optionsDuLogicielToolStripMenuItem
            optionsDuLogicielToolStripMenuItem.Name   = "optionsDuLogicielToolStripMenuItem";
            optionsDuLogicielToolStripMenuItem.Size   = new System.Drawing.Size(226, 22);
            optionsDuLogicielToolStripMenuItem.Tag    = "TL_Information_and_Language";
            optionsDuLogicielToolStripMenuItem.Text   = "Information and Language";
            optionsDuLogicielToolStripMenuItem.Click += SoftwareOptionToolStripMenuItem_Click;

            // toolStripSeparator6
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(223, 6);

            // _tutorialToolStripMenuItem
            _tutorialToolStripMenuItem.Name   = "_tutorialToolStripMenuItem";
            _tutorialToolStripMenuItem.Size   = new System.Drawing.Size(226, 22);
            _tutorialToolStripMenuItem.Tag    = "TL_Help";
            _tutorialToolStripMenuItem.Text   = "Help";
            _tutorialToolStripMenuItem.Click += ViewHelp_Click;

            // toolStripSeparator4
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(223, 6);

            // _aboutToolStripMenuItem
            _aboutToolStripMenuItem.Name   = "_aboutToolStripMenuItem";
            _aboutToolStripMenuItem.Size   = new System.Drawing.Size(226, 22);
            _aboutToolStripMenuItem.Tag    = "TL_About";
            _aboutToolStripMenuItem.Text   = "About";
            _aboutToolStripMenuItem.Click += About_Click;

            // MainView
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode       = AutoScaleMode.Font;
            Controls.Add(_infoTextBox);
            Controls.Add(_mainMenuStrip);
            Name = "MainView";
            Size = new System.Drawing.Size(511, 189);
            _mainMenuStrip.ResumeLayout(false);
            _mainMenuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
