using IBRenderLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace LanteVia.EngineWrapper
{
    /// <summary>
    /// All "Represented" data is Wrapped here 
    /// </summary>
    public class BaseDataRepresentation
    {
        /// <summary>
        /// Lazily created process-wide instance; GetInstance does no locking, so the first call
        /// should come from one thread before others use it.
        /// </summary>
        private static BaseDataRepresentation _instance;
        private IBRepresentedData _engineRepresentedData;

        /// <summary>
        /// GetInstance. 
        /// </summary>
        public static BaseDataRepresentation GetInstance()
        {
            // Creates the wrapper on first call only; later calls return the same object, so
            // engine setup in the constructor runs once.
            _instance = _instance == null ? new BaseDataRepresentation() : _instance;
            return _instance;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private BaseDataRepresentation()
        {
            // Every member of this class reads or writes this shared engine object, so two
            // wrappers would still see the same state.
            _engineRepresentedData = IBRepresentedData.GetInstance();
            // The engine window mode is set as soon as the wrapper exists, so it is in place
            // before any project data is prepared.
            Engine.SET_WINDOW_MODE(M_WINDOW_MODE.OPENGLCONTEXT);
        }

        /// <summary>
        /// Return the actual BEHAVIOR of the program.
        /// </summary>
        public M_PROGRAM_BEHAVIOR GetBEHAVIOR()
        {
            // Same value as GetEngineBehavior; both read the behavior the engine currently holds.
            return _engineRepresentedData.EngineBehavior;
        }

        /// <summary>
        /// Ask the engine to load a new DataAccessObject.
        /// <param id="path"> path to the DataAccessObject yuo want to load.</param>
        /// </summary>
        public bool PrepareDataFromLoadedJSONInTheEngine(string path)
        {
            // Returns the engine's success flag; the bridge thread calls this with the project
            // filename when behavior is OFFLINE.
            return _engineRepresentedData.PrepareDataFromLoadedJSONInTheEngine(path);
        }

        /// <summary>
        /// Specific wrapper
        /// </summary>
        public bool PrepareBatchDataFromLoadedJSONInTheEngine(string projectFileName, string batchPath)
        {
            // Batch counterpart, used when behavior is OFFLINE_BATCH; it needs both the project
            // file and the batch file.
            return _engineRepresentedData.PrepareBatchDataFromLoadedJSONInTheEngine(projectFileName, batchPath);
        }

        /// <summary>
        /// Ask the Engine to pause.
        /// </summary>
        public void AskEnginePause()
        {
            // Only a request: IsEnginePaused reports PAUSED once the engine has actually reached
            // that state.
            _engineRepresentedData.AskPauseEngine();
        }

        /// <summary>
        /// Ask the engine to unpause.
        /// </summary>
        public void AskEngineUnpaused()
        {
            _engineRepresentedData.AskUnpaused();
        }

        /// <summary>
        /// Check if the Engine is Paused.
        /// </summary>
        public bool IsEnginePaused()
        {
            // Compares the engine's real state, not the request, so it can stay false for a while
            // after AskEnginePause.
            return _engineRepresentedData.RealEngineState == M_PROGRAM_STATE.PAUSED;
        }

        /// <summary>
        /// Getter on the engine internal.
        /// </summary>
        public M_PROGRAM_BEHAVIOR GetEngineBehavior()
        {
            return _engineRepresentedData.EngineBehavior;
        }

        /// <summary>
        /// Setter on the engine Internal.
        /// </summary>
        public void SetEngineBehavior(M_PROGRAM_BEHAVIOR value)
        {
            // The bridge reads this value when a project starts running to choose between batch
            // and classic loops, so set it before LaunchEngine.
            _engineRepresentedData.EngineBehavior = value;
        }

        /// <summary>
        /// Return executable basepath.
        /// </summary>
        public string ExecutablePath()
        {
            return _engineRepresentedData.ExecutablePath;
        }

        /// <summary>
        /// Return the DAO path.
        /// </summary>
        public string DAOPath()
        {
            return _engineRepresentedData.DAOPath;
        }

        /// <summary>
        /// Getter on Datafile.
        /// </summary>
        public string DataFilePath()
        {
            return _engineRepresentedData.DataFilePath;
        }

        /// <summary>
        /// Setter on Datafile.
        /// </summary>
        public void DataFilePath(string path)
        {
            // Path setters pass the value straight to the engine without checking it.
            _engineRepresentedData.DataFilePath = path;
        }

        /// <summary>
        /// Getter on the Export file.
        /// </summary>
        public string ExportFilePath()
        {
            return _engineRepresentedData.ExportFilePath;
        }

        /// <summary>
        /// Setter on the export file.
        /// </summary>
        public void ExportFilePath(string path)
        {
            _engineRepresentedData.ExportFilePath = path;
        }

        /// <summary>
        /// Getter on modelpath.
        /// returns Model file path
        /// </summary>
        public string ModelFilePath()
        {
            return _engineRepresentedData.ModelPath;
        }

        /// <summary>
        /// Setter on modelpath.
        /// <param id="path">Assume that given path is valid.</param>
        /// </summary>
        public void ModelFilePath(string path)
        {
            _engineRepresentedData.ModelPath = path;
        }

        /// <summary>
        /// Getter on skyboxpath.
        /// return skybox file path
        /// </summary>
        public string SkyboxPath()
        {
            return _engineRepresentedData.SkyboxPath;
        }

        /// <summary>
        /// Setter on skybox path.
        /// <param id="path">Assume that given path is valid.</param>
        /// </summary>
        public void SkyboxPath(string path)
        {
            _engineRepresentedData.SkyboxPath = path;
        }

        ///<summary>        
        /// return a string list that is the current backuped view
        ///</summary>
        public List<String> GetBackupedViewData()
        {
            return _engineRepresentedData.GetBackupedViewData();
        }
        
        ///<summary>        
        /// return the sky light
        ///</summary>
        public IBSkyLightParameter GetSkyLight()
        {
            return _engineRepresentedData.GetSkyLightParameter();
        }
        
        ///<summary>        
        /// return the sky light (batch mode only)
        ///</summary>
        public IBSkyLightParameter GetBatchSkyLight()
        {
            return _engineRepresentedData.GetBatchSkyLight();
        }
        
        ///<summary>        
        /// set the sky light
        ///</summary>
        public void SetSkyLight(IBSkyLightParameter skylight)
        {
            // Replaces the engine's sky light parameter with the given one rather than merging
            // fields.
            _engineRepresentedData.ResetSkyLightParameter(skylight);
        }
        
        /// <summary>
        /// Name and path of the palette are stored separately; set both for a consistent palette
        /// reference.
        /// </summary>
        public void PaletteFileName(string name)
        {
            _engineRepresentedData.PaletteName = name;
        }
        
        public string PaletteFileName()
        {
            return _engineRepresentedData.PaletteName;
        }
        
        public void PaletteFilePath(string path)
        {
            _engineRepresentedData.PalettePath = path;
        }
        
        public string PaletteFilePath()
        {
            return _engineRepresentedData.PalettePath;
        }
        
        ///<summary>        
        /// return the palette path modified to handle the system shortcut for temporarypath
        ///</summary>
        public string PaletteDirectoryPath()
        {
            return _engineRepresentedData.PaletteDirectory;
        }
        
        /// <summary>
        /// Tells the engine which rendering goal needs the palette computed.
        /// </summary>
        public void RequirePaletteComputing(M_RENDERING_GOAL value)
        {
            _engineRepresentedData.RequirePaletteComputing = value;
        }

        public M_RENDERING_GOAL RequirePaletteComputing()
        {
            return _engineRepresentedData.RequirePaletteComputing;
        }

        /// <summary>
        /// Set license.
        /// </summary>
        public void SetLicense(bool value)
        {
            _engineRepresentedData.SetLicense(value);
        }
       
        /// <summary>
        /// Set version number.
        /// </summary>
        public void SetVersion(string value)
        {
            _engineRepresentedData.Version = value;
        }

        /// <summary>
        /// Get version number.
        /// </summary>
        public string GetVersion()
        {
            return _engineRepresentedData.Version;
        }

        /// <summary>
        /// Set safemode.
        /// </summary>
        public void SetSafeMode(bool value)
        {
            _engineRepresentedData.SafeMode = value;
        }

        /// <summary>
        /// Get safemode.
        /// </summary>
        public bool GetSafeMode()
        {
            return _engineRepresentedData.SafeMode;
        }

        ///<summary>        
        /// return the actual batchview name
        ///</summary>
        public string GetBatchViewName()
        {
            return _engineRepresentedData.GetBatchViewName();
        }

        ///<summary>        
        /// return the actual batch render goal
        ///</summary>
        public M_RENDERING_GOAL GetBatchActualRenderGoal()
        {
            return _engineRepresentedData.GetBatchActualRenderGoal();
        }

        ///<summary>        
        /// Used by batch mode, this method return the path where rendering have been generated
        ///</summary>
        public string GetLastRenderPath()
        {
            // Meaningful after a batch run has produced renders.
            return _engineRepresentedData.GetLastRenderPath();
        }

        ///<summary>
        /// Return the temporary compute Directory
        ///</summary>
        public string GetTemporaryComputeDirectory()
        {
            return _engineRepresentedData.GetTemporaryComputeDirectory();
        }

        ///<summary>        
        /// Call the function from renderlib, who generate a list of sky between 2 dates, for one directional analysis.
        ///</summary>
        public List<IBSkyLightParameter> GenerateSkiesFromSunriseToSunset(DateTime begin, DateTime end)
        {
            // Each generator returns one sky per generated time step between begin and end; the
            // step rule lives in the engine.
            return _engineRepresentedData.GenerateSkiesFromSunriseToSunset(begin, end);
        }

        ///<summary>        
        /// Call the function from renderlib, who generate a list of sky between 2 dates, using a given number of hours by days.
        ///</summary>
        public List<IBSkyLightParameter> GenerateSkiesHoursPerDay(DateTime begin, DateTime end)
        {
            return _engineRepresentedData.GenerateSkiesHoursPerDay(begin, end);
        }

        ///<summary>        
        ///Call the function from renderlib, who generate a list of sky between 2 dates, loop from begin hour to end hour, for each day of intervals.
        ///</summary>
        public List<IBSkyLightParameter> GenerateSkiesHoursStartEnd(DateTime begin, DateTime end)
        {
            return _engineRepresentedData.GenerateSkiesHoursStartEnd(begin, end);
        }

        ///<summary>
        /// Ask the engine to set default parameter on all view.
        ///</summary>
        public void ResetViewToExport()
        {
            // Call before AddProbeViewDataToExport so probe views are added to a reset export
            // list.
            _engineRepresentedData.ResetViewToExport();
        }

        ///<summary>
        /// Ask the engine to add new view to export from probes.
        ///</summary>
        public void AddProbeViewDataToExport(IBBatchProbeDAO probe)
        {
            _engineRepresentedData.AddProbeViewDataToExport(probe);
        }
    }
}
