using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Main;
using IBRenderLib;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
namespace LanteVia.EngineWrapper
{
    /// <summary>
    /// Runs the engine on one long-lived background thread; the UI requests work via LaunchEngine
    /// and the thread polls for it.
    /// </summary>
    public class EngineBridge
    {
        private static EngineBridge _instance;

        private Thread _engineBridgeThread;
        private ThreadEngine _threadEngineClassicRun;
        private ThreadEngine _threadEngineBatchRun;
        private ThreadEngine _threadEngineRun;
        private InternalUpdateDelegate _threadEngineClassicPostRun;
        private InternalUpdateDelegate _threadEngineBatchPostRun;
        private InternalUpdateDelegate _threadEnginePostRun;
        private InternalUpdateDelegate _batchManageExport;
        
        private ENGINE_BRIDGE_ERRORCODE _bridgeErrorCode;
        private volatile ENGINE_THREAD_STATE _runningThreadState;
        private volatile ENGINE_THREAD_STATUS _globalThreadStatus;
        /// <summary>
        /// Work flag polled by the bridge thread: LaunchEngine sets it, the thread clears it after
        /// a run. Not volatile, unlike the state fields.
        /// </summary>
        private bool _projectLoaded;

        /// <summary>
        /// GetInstance.
        /// </summary>
        public static EngineBridge GetInstance()
        {
            // The constructor starts the background thread, so the first GetInstance call also
            // starts the engine thread.
            _instance = _instance == null ? new EngineBridge() : _instance;
            return _instance;
        }

        /// <summary>
        /// KillEngineThread.
        /// </summary>
        public void FORCEKillEngineThread()
        {
            // Aborts rather than asking the loop to stop; KillThread is the cooperative path.
            if (_engineBridgeThread != null)
            {
                IBRepresentedData r = IBRepresentedData.GetInstance();
                _engineBridgeThread.Abort();
                _engineBridgeThread = null;
                // Engine worker threads are killed after the bridge thread is gone, then the
                // program is flagged as killed.
                r.KillAllThread();
                Data.KillProgramDetected = true;
            }
        }

        /// <summary>
        /// Last Error
        /// </summary>
        public ENGINE_BRIDGE_ERRORCODE BridgeErrorCode
        {
            get
            {
                return _bridgeErrorCode;
            }
            set
            {
                _bridgeErrorCode = value;
            }
        }

        /// <summary>
        /// ThreadState
        /// </summary>
        public ENGINE_THREAD_STATE RunningThreadState
        {
            get
            {
                return _runningThreadState;
            }
            set
            {
                _runningThreadState = value;
            }
        }

        /// <summary>
        /// ThreadStatus
        /// </summary>
        public ENGINE_THREAD_STATUS GlobalThreadStatus
        {
            get
            {
                return _globalThreadStatus;
            }
            set
            {
                _globalThreadStatus = value;
            }
        }

        /// <summary>
        /// Constructor,
        /// </summary>
        private EngineBridge()
        {
            _engineBridgeThread = null;
            _globalThreadStatus = ENGINE_THREAD_STATUS.NONE;
            // Both loop and post-run delegates are built once here; LaunchEngine only picks which
            // pair to use.
            _threadEngineClassicRun = new ThreadEngine(ThreadClassicRunningEngine);
            _threadEngineBatchRun = new ThreadEngine(ThreadBatchRunningEngine);
            _batchManageExport = new InternalUpdateDelegate(ManageBatchExport);
            _threadEngineClassicPostRun = new InternalUpdateDelegate(ManageClassicPostRun);
            _threadEngineBatchPostRun = new InternalUpdateDelegate(ManageBatchPostRun);
            /* on lance directement le thread des requetes */
            LaunchGlobalEngineThread();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~EngineBridge()
        {
        }

        /// <summary>
        /// Kill the thread.
        /// </summary>
        public void KillThread()
        {
            if (_globalThreadStatus != ENGINE_THREAD_STATUS.NONE)
            {
                // The loop sees this flag within one 333 ms poll and then resets itself to NONE.
                _globalThreadStatus = ENGINE_THREAD_STATUS.STOP_ASKED;
            }
        }

        /// <summary>
        /// Main thread.
        /// </summary>
        private void GlobalEngineThread()
        {
            IBRepresentedData i = IBRepresentedData.GetInstance();
            // State stays LOAD_PROJECT until the OpenGL data is prepared, then switches to
            // RUNNING.
            _runningThreadState = ENGINE_THREAD_STATE.LOAD_PROJECT;
            i.PrepareOpenglData();
            _runningThreadState = ENGINE_THREAD_STATE.RUNNING;
            while (_globalThreadStatus != ENGINE_THREAD_STATUS.STOP_ASKED)
            {
                if (_projectLoaded == true)
                {
                    bool error = false;
                    // Behavior is read again here at run time, while LaunchEngine chose the
                    // delegates earlier; changing behavior in between gives mismatched preparation
                    // and loop.
                    switch (Data.BaseDataRepresentation.GetBEHAVIOR())
                    {
                        case M_PROGRAM_BEHAVIOR.OFFLINE:
                            Data.BaseDataRepresentation.PrepareDataFromLoadedJSONInTheEngine(Data.ProjectFilename);
                            break;
                        case M_PROGRAM_BEHAVIOR.OFFLINE_BATCH:
                            Data.BaseDataRepresentation.PrepareBatchDataFromLoadedJSONInTheEngine(Data.ProjectFilename, Data.BatchFilename);
                            break;
                        default:
                            error = true;
                            break;
                    }
                    // Only OFFLINE and OFFLINE_BATCH start a run; any other behavior drops the
                    // request.
                    if (error == false)
                        ThreadRunningEngine();
                    // Cleared even when the run fails or is skipped, so LaunchEngine can accept
                    // the next request.
                    _projectLoaded = false;
                }
                // Poll interval: a queued launch waits up to about a third of a second.
                System.Threading.Thread.Sleep(333);
            }
            _runningThreadState = ENGINE_THREAD_STATE.NONE;
            _globalThreadStatus = ENGINE_THREAD_STATUS.NONE;
            // After this the bridge thread is gone; LaunchGlobalEngineThread is only called from
            // the constructor, so the bridge cannot restart itself.
            _engineBridgeThread = null;

        }

        /// <summary>
        /// Launch the threadProject wich is the EngineBridgeThread.
        /// </summary>
        private void LaunchGlobalEngineThread()
        {
            // Guards against a second bridge thread while one is running or stopping.
            if (_globalThreadStatus == ENGINE_THREAD_STATUS.NONE)
            {
                _globalThreadStatus = ENGINE_THREAD_STATUS.RUNNING;
                _engineBridgeThread = new Thread(GlobalEngineThread);
                _engineBridgeThread.Start();
            }
        }

        /// <summary>
        /// Launch the engine. 
        /// </summary>
        public void LaunchEngine()
        {
            /* si il n'y  a pas une logic de compute en cours */
            if (_projectLoaded == false)
            {
                IBRepresentedData i = IBRepresentedData.GetInstance();
                _bridgeErrorCode = ENGINE_BRIDGE_ERRORCODE.NOERROR;
                /* le thread fils effectue les calculs s'il y a besoin*/
                if (i.EngineBehavior == M_PROGRAM_BEHAVIOR.OFFLINE_BATCH)
                {
                    _threadEngineRun = _threadEngineBatchRun;
                    _threadEnginePostRun = _threadEngineBatchPostRun;

                }
                else
                {
                    _threadEngineRun = _threadEngineClassicRun;
                    _threadEnginePostRun = _threadEngineClassicPostRun;
                }
                // Set last, so the thread never sees the flag before the delegates are chosen.
                _projectLoaded = true;
            }
        }

        /// <summary>
        /// Wrapper for UNITY PROGRAM STATE
        /// </summary>
        public M_PROGRAM_STATE GetProgramState()
        {
            return IBRepresentedData.GetInstance().RealEngineState;
        }
        
        /// <summary>
        /// Attend la fin d'un reload
        /// </summary>
        public void WaitReload()
        {
            IBRepresentedData i = IBRepresentedData.GetInstance();
            // Busy-waits without yielding while the engine is in CHECK_LOADING; it spins a CPU
            // core for the whole reload.
            while (i.RealEngineState == M_PROGRAM_STATE.CHECK_LOADING)
                ;
        }

        /// <summary>
        /// Thread launched
        /// </summary>
        public void ThreadRunningEngine()
        {
            ViewWrapper v = ViewWrapper.GetInstance();
            MainView main = MainView.GetInstance();
            IBOuputEvent i = IBOuputEvent.GetInstance();
            OuputEventWrapper current = OuputEventWrapper.GetInstance();
            IBRepresentedData b = IBRepresentedData.GetInstance();
            // Engine load happens before the event check, so a load error is seen through the
            // event list, not only through this result.
            bool isGood = Engine.LOAD_ENGINE_DATA();
            /* clear the view form lis to match with the engine */
            Data.RenderingViewFormList.Clear();
            current.SetDataFromEngine(i.GetEvents());
            if (current.IsEventTriggered(M_EVENT.RENDERING_ERROR))
            {
                MultiLanguageTool L = MultiLanguageTool.GetInstance();
                string str = "";
                LoggerWrapper.PushLog(M_LOGTYPE.ERROR, "loading error");
                str = L.GetTranslateMsg(Properties.Resources.TL_REMOVECACHE);
                str += ": ";
                str += Tools.PathTools.GetCurrentCachePath();
                str += ".";
                // The message tells the user to remove the cache folder, e.g. "<translated text>:
                // <cache path>."
                Tools.ErrorMsgTools.EngineIssueDetected("Loading error", str);
                /* appel facultatif */
                _threadEnginePostRun();
                isGood = false;
            }
            if (isGood == true)
            {
                bool state = Engine.INITIALISE_ENGINE_DATA();
                current.SetDataFromEngine(i.GetEvents());
                if (current.IsEventTriggered(M_EVENT.RENDERING_ERROR))
                {
                    LoggerWrapper.PushLog(M_LOGTYPE.ERROR, "init error");
                    Engine.RESET_ENGINE_STATE();
                    Tools.ErrorMsgTools.EngineIssueDetected("Engine Error", "");
                    state = false;
                }
                LoggerWrapper.DoLog();
                if (state == true)
                {
                    DaoManipulator D = DaoManipulator.GetInstance();
                    M_IBENGINE_STATUS es = M_IBENGINE_STATUS.CONTINUE_COMPUTE;

                    // The base size is captured before the loop and reset to -1 after it, so a
                    // relaunch re-reads it.
                    Data.RenderingBaseWidth = D.GetGlobalDAO().GetWindowDAO().GetWidth();
                    Data.RenderingBaseHeight = D.GetGlobalDAO().GetWindowDAO().GetHeight();
                    Data.IndicatorViewForm.RevertComputaionLoopState();   
                    do
                    {
                        // Each call runs one engine loop; any status other than CONTINUE_COMPUTE
                        // ends the run.
                        _threadEngineRun(ref es);
                    }
                    while (es == M_IBENGINE_STATUS.CONTINUE_COMPUTE)
                        ;
                    // Post-run runs only after a successful start; on init failure only the error
                    // code is set.
                    _threadEnginePostRun();
                    /* on remet a 0 la taille de la base de rendu, en cas de relancement de rendering */
                    Data.RenderingBaseWidth = -1;
                    Data.RenderingBaseHeight = -1;
                }
                else
                {
                    _bridgeErrorCode = ENGINE_BRIDGE_ERRORCODE.INITIALISEFAILD;
                }
            }
            else
            {
                _bridgeErrorCode = ENGINE_BRIDGE_ERRORCODE.LOADCONTENTFAILED;
            }
        }

        /// <summary>
        /// Une loop unique connectee a l'engine
        /// </summary>
        /// <param name="engineStatus"></param>
        public void ThreadClassicRunningEngine(ref M_IBENGINE_STATUS engineStatus)
        {
            IBRepresentedData b = IBRepresentedData.GetInstance();
            MainView view = MainView.GetInstance();
            ViewWrapper w = ViewWrapper.GetInstance();
            int i, x;

            // When a complete stop is asked, the status is left unchanged, so the caller loops
            // again until the engine returns another status.
            if (!Data.CompleteEngineStopAsked)
            {
                /* on memorise l'etat de la pause */
                M_PROGRAM_STATE memState = b.RealEngineState;
                /* on dit que l'on n'est pas en pause */
                Data.EnginePaused = false;

                /* LAUNCH NATIVE CODE HERE */
                engineStatus = Engine.LOOP_ONCE();
                LoggerWrapper.DoLog();
                /* si on detecte de la pause ou de l'arret externe, on passe la main */
                if (Data.RenderingStopAsked || memState != M_PROGRAM_STATE.CHECK_LOADING)
                {
                    Data.EnginePaused = true;
                    return;
                }

                /* Update RenderView form */
                /* verify if we need to updates views */
                x = w.GetNbView();
                i = Data.RenderingViewFormList.Count;
                if (x > i)/* if we need to add rendering views */
                {
                   // Only adds forms for the views past the current count i; forms are never
                   // removed here.
                   view.CreateRenderingViews(x,i);
                }
                // Counts down from the count read before CreateRenderingViews, so forms added just
                // now are skipped until the next loop. A form that the UI thread is adding right
                // now can still read null here; it is skipped too.
                for (--i; i >= 0 ; --i)
                {
                        Data.RenderingViewFormList[i]?.UpdateDataFromOutsideThread();
                }
                /* Update pb form */
                Data.ProbeViewForm.UpdateDataFromOutsideThread();
                /* update Batch View Form*/
                Data.BatchGenerationForm.UpdateDataFromOutsideThread();
                /* Update Indicator*/
                Data.IndicatorViewForm.UpdateDataFromOutsideThread();
                // The classic loop passes batch false, so batch-done handling is skipped here.
                ManageRunningEvent(ref engineStatus, false);
                return;
            }
            else
            {
                Data.EnginePaused = true;
            }
        }

        private void ShowAnalyse(System.Object sender, EventArgs e)
        {
            Data.MainForm.ShowAnalyser();
        }
        /// <summary>
        /// Export analyze and then show a form, allowing the user to choose what to do.
        /// </summary>
        public void ManageBatchExport()
        {
            IBRepresentedData r = IBRepresentedData.GetInstance();
            MultiLanguageTool l = MultiLanguageTool.GetInstance();
            Tools.Preferences pref = Tools.Preferences.GetInstance();
            LanteVia.Vue.Export.ExportDoneForm dlg = new LanteVia.Vue.Export.ExportDoneForm();
            // Copies the analyser folder into the temporary export path, and the analyser page is
            // opened from that copy.
            string sourcepath = pref.AnalyserFolder;
            string destPath = r.TemporaryExportFilePath;

            Tools.PathTools.CopyFolder(sourcepath, destPath);
            // destPath is appended to directly, so it must already end with a separator.
            Data.MainForm.TmpPathForAnalyse = destPath + "analyser.html";
    
            dlg.Text = l.GetTranslateMsg(Properties.Resources.TL_Exported_All);
            dlg.CloseButton.Text = l.GetTranslateMsg(Properties.Resources.TL_Close);
            dlg.PrepareDoSomethingButton(ShowAnalyse, l.GetTranslateMsg(Properties.Resources.TL_ShowAnalyse));
            dlg.ExportedPathTextBox.Text = destPath;
            dlg.DefaultMessageLabel.Text = l.GetTranslateMsg(Properties.Resources.TL_GLOBAL_EXPORT_DONE);
            dlg.Show();
            dlg.BringToFront();
            dlg.Focus();
            /* on return la curseur par défaut */
            Cursor.Current = Cursors.Default;
            /* on affiche le formulaire */
            dlg.Show();
            // Puts the main form back in a clean state once the export dialog is shown.
            Data.MainForm.PrepareCleanState(false);
        }

        /// <summary>
        /// Console version of the export: copies the analyser files and shows no dialog.
        /// </summary>
        public void ManageOfflineBatchExport()
        {
            IBRepresentedData r = IBRepresentedData.GetInstance();
            Tools.Preferences pref = Tools.Preferences.GetInstance();
            string sourcepath = pref.AnalyserFolder;
            string destPath = r.TemporaryExportFilePath;

            Tools.PathTools.CopyFolder(sourcepath, destPath);
        }
        /// <summary>
        /// Factory other thread
        /// </summary>
        /// <param name="engineStatus"></param>
        private void ManageRunningEvent(ref M_IBENGINE_STATUS engineStatus, bool batch)
        {
            OuputEventWrapper current = OuputEventWrapper.GetInstance();
            IBOuputEvent i = IBOuputEvent.GetInstance();
            IBRepresentedData r = IBRepresentedData.GetInstance();
            current.SetDataFromEngine(i.GetEvents());
            if (current.IsEventTriggered(M_EVENT.RENDERING_ERROR))
            {
                Tools.ErrorMsgTools.EngineIssueDetected("Engine Error", "");
                LoggerWrapper.PushLog(M_LOGTYPE.WARNING, "running issue detected");
            }
            if (batch && current.IsEventTriggered(M_EVENT.BATCHCOMPUTATIONDONE))
            {
                if (Data.ConsoleMode == MODE.MODE_NONCONSOLE)
                {
                    // The export builds a form, so it is queued to the UI thread through
                    // BeginInvoke.
                    MainView.GetInstance().BeginInvoke(_batchManageExport);
                }
                else
                {
                    ManageOfflineBatchExport();
                    Console.WriteLine("Export done in: "+r.TemporaryExportFilePath);
                    Console.WriteLine("Compute Done");
                    LoggerWrapper.PushLog(M_LOGTYPE.INFO, "Compute Done");
                    if (Data.ConsoleMode == MODE.MODE_CONSOLE)
                    {
                        Application.Exit();
                    }
                    // engineStatus is passed by reference, so this ends the caller's loop.
                    engineStatus = M_IBENGINE_STATUS.FORCE_QUIT;
                }
            }
            if (current.IsEventTriggered(M_EVENT.LICENSE_NOLICENSE))
            {
                Data.MainForm.NoLicenseDetected();
            }
        }
        /// <summary>
        /// Nouveau thread classique.
        /// </summary>
        public void ThreadBatchRunningEngine(ref M_IBENGINE_STATUS engineStatus)
        {
            IBRepresentedData b = IBRepresentedData.GetInstance();
            /* tester si arret engine */
            if (Data.CompleteEngineStopAsked == false)
            {
                /* on memorise l'etat de la pause */
                M_PROGRAM_STATE memState = b.RealEngineState;
                /* on dit que l'on n'est pas en pause */
                Data.EnginePaused = false;

                engineStatus = Engine.LOOP_ONCE();
                LoggerWrapper.DoLog();
                // Unlike the classic loop, events are handled before the pause check, so batch
                // completion is seen even when the step returns early.
                ManageRunningEvent(ref engineStatus, true);

                if (Data.RenderingStopAsked || memState != M_PROGRAM_STATE.CHECK_LOADING)
                {
                    Data.EnginePaused = true;
                    return;
                }
            }
            else
            {
                Data.EnginePaused = true;
            }
        }
        /// <summary>
        /// Pre Run Manipulation.
        /// </summary>
        private void PrePostRun()
        {
            Data.IndicatorViewForm.EndComputationLoop();
            // Engine data is unloaded before events are read and reported in the post-run.
            Engine.UNLOAD_ENGINE_DATA();
        }

        /// <summary>
        /// Post Run Manipulation.
        /// </summary>
        private void PostPostRun()
        {
            LoggerWrapper.DoLog();
            Data.RenderingStopAsked = false;
        }

        /// <summary>
        /// Fin d'un thread classique
        /// </summary>
        private void ManageClassicPostRun()
        {
            OuputEventWrapper current = OuputEventWrapper.GetInstance(); 
            IBOuputEvent i = IBOuputEvent.GetInstance();
            PrePostRun();
            
            current.SetDataFromEngine(i.GetEvents());
            if (current.IsEventTriggered(M_EVENT.RENDERING_ERROR))
            {
                LoggerWrapper.PushLog(M_LOGTYPE.ERROR, "post run error");
                Tools.ErrorMsgTools.EngineIssueDetected("Engine Error", "");
            }
            PostPostRun();
        }

        /// <summary>
        /// Fin d'un thread Batch.
        /// </summary>
        private void ManageBatchPostRun()
        {
            OuputEventWrapper current = OuputEventWrapper.GetInstance();
            IBOuputEvent i = IBOuputEvent.GetInstance();
            PrePostRun();
            // In console mode only the unload and the batch step change happen; event checks and
            // the stop reset are skipped.
            if (Data.ConsoleMode == MODE.MODE_NONCONSOLE)
            {
                current.SetDataFromEngine(i.GetEvents());
                if (current.IsEventTriggered(M_EVENT.BATCHCOMPUTATIONDONE))
                {
                    // Batch completion can reach the export from here as well as from
                    // ManageRunningEvent.
                    Data.MainForm.BeginInvoke(_batchManageExport);
                }
                if (current.IsEventTriggered(M_EVENT.RENDERING_ERROR))
                {
                    Tools.ErrorMsgTools.EngineIssueDetected("Engine Error", "");
                    LoggerWrapper.PushLog(M_LOGTYPE.ERROR, "post run error");
                }
                // c'est la seule maniere que j'ai trouve pour rendre l'appli resistante,
                // sans ce code la feuille de parametre des materiau aurai erreur à l'ouverture du 2nd batch
                // je pense qu'il y a un soucis de thread sur le sujet
                if (Data.MaterialManagerForm != null) 
                {
                    // Unloads the material form's project data after each batch so it still opens
                    // on the next batch.
                    Data.MaterialManagerForm.UnloadProjectData();
                }
                PostPostRun();
            }
            /* By Doing this, the compute is reading to launch is again */
            Data.BatchStep = BATCHSTEP.BATCHSTEP_ENDING;
        }
        
        /// <summary>
        /// Accessor on _projectLoaded.
        /// </summary>
        public bool IsProjectLoaded()
        {
            return _projectLoaded;
        }
    }
}
