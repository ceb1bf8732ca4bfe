// Stand-in for the native rendering engine (engine run, represented data, events, batch worker): keeps every value it
// is given, moves the program and loading states through their values, steps a batch through its views and skies and
// writes its output folder. It renders nothing: images it writes are blank, values only rendering gives are 0.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;

/// <summary>
/// LoadContent clears the views and probes, then walks the loading states with a short pause at
/// each one. Along the way it reads the project's sky, views and probes, and in offline batch mode
/// it builds the job list. Initialise then marks the engine running and raises the loading-done
/// event. Each LoopOnce call takes Lock, handles stop and pause requests, and advances every view's
/// frame counter and timer. It also asks for a palette while the current view's palette is empty,
/// and in batch mode advances at most one job. Batch jobs pair each sky with every view goal and
/// probe. Progress is recorded in a .save file beside the batch, so a later load resumes there when
/// UseSaveFileForBatch is set. A finished batch writes results.json and one image per job. Unload
/// copies views, probes and sky back into the project data, and PopEvents hands out and clears the
/// events set through Raise.
/// </summary>
public class ViewInfo
{
    public string Name = "", UIName = "";
    public Stack<BaseCamera> Undo = new Stack<BaseCamera>(), Redo = new Stack<BaseCamera>();
}

public class BatchJob { public int Sky; public string View; public RENDERING_GOAL Goal; }

public static unsafe partial class Eng
{
    public static readonly object Lock = new object();
    public static IBENGINE_STATUS Status;
    public static PROGRAM_STATE State;
    public static PROGRAM_BEHAVIOR Behavior;
    public static LOADING_STATE Loading;
    public static string LoadingFile = "";
    private static readonly bool[] Events = new bool[(int)EVENT.TOTAL];
    public static bool StopAsked, License, SafeMode, UseSaveFileForBatch = true, ForceRendering, CameraLocked, PauseSwitchAsked;
    public static DateTime ReloadUntil;
    public static string Version = "", DataFilePath = Setting("dataFileDirectory"), ExportFilePath = Setting("ExportDirectory"), TemporaryExportFilePath = "", LastRenderPath = "";
    public static RENDERING_GOAL RequirePaletteComputing;
    public static FREE_CITY_AVAILABLE DefaultCity = FREE_CITY_AVAILABLE.MUNICH;
    public static SkyLightParameter Sky = SkyStore.Default();
    public static List<ViewData> SavedViews = new List<ViewData>();
    public static List<ProbeData> ExportProbes = new List<ProbeData>();

    // Free cities: latitude, longitude and meridian in the Radiance convention (west positive).
    private static readonly float[][] FreeCities =
    {
        new[] { 47.61f, 122.33f, 120f },    // Seattle
        new[] { 48.14f, -11.58f, -15f },    // Munich
        new[] { -41.29f, -174.78f, -180f }, // Wellington
        new[] { 64.15f, 21.94f, 0f },       // Reykjavik
    };

    public static void Raise(EVENT e) { lock (Events) Events[(int)e] = true; }

    // A value of the program's configuration (<appdata>/LanteVia/1.0/LanteVia.config, written by its option windows),
    // read at start: folders (relative to the program) and techniques ("True" = CPU).
    public static string Setting(string key)
    {
        string path = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanteVia"), "1.0"), "LanteVia.config");
        XElement add = File.Exists(path) ? XDocument.Load(path).Descendants("add").FirstOrDefault(a => (string)a.Attribute("key") == key) : null;
        return add == null ? "" : (string)add.Attribute("value") ?? "";
    }

    public static TechnicManager* Technic(TechnicManager* t)
    {
        t->FastRendering = Setting("move_technic") == "False" ? FAST_RENDERING_TYPE.GPU : FAST_RENDERING_TYPE.CPU;
        t->Denoizing = Setting("denoize_technic") == "False" ? DENOIZING_TYPE.GPU : DENOIZING_TYPE.CPU;
        return t;
    }

    public static bool[] PopEvents()
    {
        lock (Events)
        {
            bool[] copy = (bool[])Events.Clone();
            Array.Clear(Events, 0, Events.Length);
            return copy;
        }
    }

    public static string ProjectName { get { return Dao.ProjectPath == "" ? "" : Path.GetFileNameWithoutExtension(Dao.ProjectPath); } }

    private static void Step(LOADING_STATE state, string file)
    {
        Loading = state;
        LoadingFile = file;
        Thread.Sleep(60);
    }

    public static bool LoadContent()
    {
        lock (Lock)
        {
            Status = IBENGINE_STATUS.LOADCONTENT;
            StopAsked = PauseSwitchAsked = false;
            RemoveAllViews();
            Probes.Clear();
        }
        if (Dao.ProjectPath == "" || !File.Exists(Dao.ProjectPath))
        {
            Logger.Push("ERROR", "project file not found: " + Dao.ProjectPath);
            Loading = LOADING_STATE.FINISH;
            Raise(EVENT.ISSUE_DETECTED);
            return false;
        }
        SceneDAOData scene = Dao.Project.GlobalDAO.SceneDAO;
        Step(LOADING_STATE.IBN_DATA, Path.GetFileName(Dao.ProjectPath));
        Step(LOADING_STATE.PREPARE_FOLDER, Dao.Folder);
        Directory.CreateDirectory(Dao.Folder + "CALROREXTempComputation"); // the project's computation cache (.bin files)
        Step(LOADING_STATE.GENSKY, scene.Sky);
        lock (Lock)
        {
            SkyLightParameter sky = SkyStore.Default();
            Sky = SkyStore.Parse(scene.Sky, &sky) ? sky : SkyStore.Default();
            CheckLocation();
        }
        Step(LOADING_STATE.PREPARE_VIEW, "");
        lock (Lock)
        {
            SavedViews = Dao.Copy(scene.SavedViews);
            foreach (ViewData view in scene.Views.DefaultIfEmpty(new ViewData()))
                AddView(view);
            foreach (ProbeData probe in scene.Probes)
                AddProbe(probe);
        }
        Step(LOADING_STATE.PREPARE_LIGHTING, "");
        Step(LOADING_STATE.PREPARE_SKYBOX, scene.SkyBoxPath);
        Step(LOADING_STATE.PREPARE_MODEL, scene.ModelPath);
        Step(LOADING_STATE.PREPARE_METADATA, "");
        if (Behavior == PROGRAM_BEHAVIOR.OFFLINE_BATCH)
            PrepareBatch();
        return true;
    }

    // Unlicensed: a location other than a free city is replaced by the default free city, and the no-licence event raised.
    private static void CheckLocation()
    {
        if (License)
            return;
        float lat = Sky.Latitude, lon = Sky.Longitude;
        if (FreeCities.Any(c => Math.Abs(c[0] - lat) <= 1f && Math.Abs(c[1] - lon) <= 1f))
            return;
        float[] city = FreeCities[(int)DefaultCity];
        Sky.Latitude = city[0];
        Sky.Longitude = city[1];
        Sky.MeridianDegree = (int)city[2];
        Raise(EVENT.LOCATION_NOTALLOWED_FOR_UNLICENSED_VERSION);
    }

    public static bool Initialise()
    {
        lock (Lock)
        {
            Status = IBENGINE_STATUS.INITIALISE;
            Loading = LOADING_STATE.FINISH;
            LoadingFile = "";
            State = PROGRAM_STATE.CHECK_LOADING;
            Status = IBENGINE_STATUS.RUNNING;
            Started = DateTime.Now;
        }
        Raise(EVENT.LOADING_DONE);
        return true;
    }

    public static IBENGINE_STATUS LoopOnce()
    {
        Thread.Sleep(30);
        lock (Lock)
        {
            if (StopAsked || Status != IBENGINE_STATUS.RUNNING)
            {
                Status = IBENGINE_STATUS.STOPCALLED;
                return Status;
            }
            if (State == PROGRAM_STATE.M_RENDERING && DateTime.Now >= ReloadUntil)
                State = PROGRAM_STATE.CHECK_LOADING;
            if (PauseSwitchAsked && (State == PROGRAM_STATE.PAUSED || State == PROGRAM_STATE.CHECK_LOADING))
                State = State == PROGRAM_STATE.PAUSED ? PROGRAM_STATE.CHECK_LOADING : PROGRAM_STATE.PAUSED;
            PauseSwitchAsked = false;
            if (State == PROGRAM_STATE.PAUSED)
                return Status;
            foreach (IntPtr p in Views)
            {
                View* v = (View*)p;
                v->FrameId++;
                v->Timer.Time = (DateTime.Now - Started).TotalSeconds;
            }
            // A false-colour palette is asked for while the current view's palette is empty.
            View* current = Current;
            RENDERING_GOAL palette = current == null ? RENDERING_GOAL.UNSPECIFIED : PaletteGoal(current->Goal);
            if (palette != RENDERING_GOAL.UNSPECIFIED && RequirePaletteComputing == RENDERING_GOAL.UNSPECIFIED && Dao.PaletteOf((int)palette).ColorMap.Count == 0)
                RequirePaletteComputing = FalseColor(palette);
            if (Behavior == PROGRAM_BEHAVIOR.OFFLINE_BATCH && BatchStepOnce())
            {
                Status = IBENGINE_STATUS.STOPCALLED;
                State = PROGRAM_STATE.NOT_RUNNING_STATE;
            }
            return Status;
        }
    }

    public static void Unload()
    {
        lock (Lock)
        {
            Status = IBENGINE_STATUS.UNLOADCONTENT;
            State = PROGRAM_STATE.NOT_RUNNING_STATE;
            StoreInProject();
        }
    }

    public static void Reset()
    {
        lock (Lock)
        {
            Status = IBENGINE_STATUS.NONE;
            State = PROGRAM_STATE.NOT_RUNNING_STATE;
            Loading = LOADING_STATE.NONE;
            StopAsked = false;
            RemoveAllViews();
            Probes.Clear();
        }
    }

    // The engine's views, saved views, probes and sky copied back into the project data (for saving).
    public static void StoreInProject()
    {
        if (Views.Count == 0)
            return;
        SceneDAOData scene = Dao.Project.GlobalDAO.SceneDAO;
        scene.Views = Views.Select(p => ToData((View*)p)).ToList();
        scene.SavedViews = Dao.Copy(SavedViews);
        scene.Probes = Probes.Select(p => ProbeToData((Probe*)p)).ToList();
        scene.Sky = SkyStore.Format(Sky);
    }

    public static string NewExportDirectory()
    {
        string root = ExportFilePath != "" ? new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), ExportFilePath).LocalPath : Dao.Folder + "export";
        string dir = Path.Combine(root, (ProjectName == "" ? "export" : ProjectName) + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss")).Replace('\\', '/') + "/";
        Directory.CreateDirectory(dir);
        TemporaryExportFilePath = dir;
        return dir;
    }

    public static void BlankImage(string path)
    {
        WindowDAOData window = Dao.Project.GlobalDAO.WindowDAO;
        using (Bitmap image = new Bitmap(Math.Max(1, window.Width), Math.Max(1, window.Height)))
        {
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(Color.White);
            image.Save(path, ImageFormat.Png);
        }
        LastRenderPath = path;
    }

    public static string FileName(string name) { return string.Concat(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c)); }

    // Default palettes (energy -> colour, blue to red): the palette of the goal asked for (RequirePaletteComputing), or
    // luminance and illuminance when that goal has no palette of its own.
    public static void ComputePalettes()
    {
        float[][] colors = { new[] { 0f, 0f, 255f }, new[] { 0f, 255f, 255f }, new[] { 0f, 255f, 0f }, new[] { 255f, 255f, 0f }, new[] { 255f, 0f, 0f } };
        RENDERING_GOAL asked = PaletteGoal(RequirePaletteComputing);
        foreach (int goal in asked != RENDERING_GOAL.UNSPECIFIED ? new[] { (int)asked } : new[] { (int)RENDERING_GOAL.LUMINANCE, (int)RENDERING_GOAL.ILLUMINANCE })
        {
            float max = goal == (int)RENDERING_GOAL.LUMINANCE ? 1000f : 2000f;
            lock (Dao.Palette)
                Dao.PaletteOf(goal).ColorMap = colors.Select((c, i) => new ColorStop { Energy = max * i / (colors.Length - 1), Color = new V3 { x = c[0], y = c[1], z = c[2] } }).ToList();
        }
        Dao.SavePalette();
    }

    // ---- batch ----
    private static List<BatchJob> Jobs = new List<BatchJob>();
    private static List<string> BatchSkies = new List<string>();
    private static int Done;
    public static DateTime Started = DateTime.Now, JobStarted = DateTime.Now;
    public static BATCHSTEP BatchStep;
    public static BATCHRENDER RenderStep;
    public static double JobSeconds = 0.4;
    public static readonly SkyLightParameter* BatchSky = (SkyLightParameter*)Marshal.AllocHGlobal(192);

    private static string SavePath { get { return Dao.BatchPath + ".save"; } }

    private static void PrepareBatch()
    {
        BatchDAOData batch = Dao.Batch.BatchDAO;
        BatchSkies = batch.GenSkyList.Count > 0 ? batch.GenSkyList : new List<string> { SkyStore.Format(Sky) };
        Jobs = new List<BatchJob>();
        for (int s = 0; s < BatchSkies.Count; s++)
        {
            foreach (BatchViewDAOData view in batch.Views)
                foreach (int goal in view.JobsToDo)
                    Jobs.Add(new BatchJob { Sky = s, View = view.NamePrefix, Goal = (RENDERING_GOAL)goal });
            foreach (ProbeData probe in batch.Probes)
                Jobs.Add(new BatchJob { Sky = s, View = probe.Name, Goal = RENDERING_GOAL.LUMINANCE });
        }
        Done = 0;
        if (UseSaveFileForBatch && File.Exists(SavePath))
            Done = Math.Min(Jobs.Count, Dao.Read<BatchSave>(SavePath).Done);
        Started = JobStarted = DateTime.Now;
        BatchStep = BATCHSTEP.COMPUTEVIEW;
        RenderStep = BATCHRENDER.SELECTSKY;
        SetBatchSky();
    }

    private static void SetBatchSky()
    {
        *BatchSky = Sky;
        if (Done < Jobs.Count)
            SkyStore.Parse(BatchSkies[Jobs[Done].Sky], BatchSky);
    }

    public static BatchJob CurrentJob { get { return Done < Jobs.Count ? Jobs[Done] : null; } }

    // One job per loop; returns true once the batch is finished and its output folder written.
    private static bool BatchStepOnce()
    {
        if (BatchStep == BATCHSTEP.NONE)
            return false;
        if (Done < Jobs.Count)
        {
            // Each job "renders" for JobSeconds, so the progress window can follow it.
            if ((DateTime.Now - JobStarted).TotalSeconds < JobSeconds)
            {
                RenderStep = BATCHRENDER.RENDER;
                return false;
            }
            RenderStep = BATCHRENDER.EXPORT;
            Done++;
            Dao.Write(SavePath, new BatchSave { Done = Done });
            JobStarted = DateTime.Now;
            RenderStep = BATCHRENDER.SELECTSKY;
            SetBatchSky();
            return false;
        }
        BatchStep = BATCHSTEP.FINALEXPORT;
        WriteBatchResults();
        File.Delete(SavePath);
        BatchStep = BATCHSTEP.NONE;
        Raise(EVENT.GLOBAL_EXPORT);
        return true;
    }

    private static void WriteBatchResults()
    {
        string dir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Dao.BatchPath)), "CALROREXExport", Path.GetFileNameWithoutExtension(Dao.BatchPath) + "-results").Replace('\\', '/') + "/";
        Directory.CreateDirectory(dir + "images/");
        TemporaryExportFilePath = dir;
        var rows = Jobs.Select(j => new { Sky = BatchSkies[j.Sky], j.View, Goal = (int)j.Goal, DGP = 0f, DGI = 0f, UGR = 0f, DGR = 0f, VCP = 0f, CGI = 0f, UGP = 0f, LVeil = 0f }).ToList();
        Dao.Write(dir + "results.json", new { Batch = Path.GetFileName(Dao.BatchPath), Project = Dao.ProjectPath, Results = rows });
        foreach (BatchJob job in Jobs)
            BlankImage(dir + "images/" + BatchImageName(job) + ".png");
    }

    // <view>_<goal initial>_<month>-<day>-<hour>.<minute>_<sky flag>_<top of the goal's palette, 1000 without one>,
    // e.g. test_L_11-12-11.30_-c_1000.000000 (the name the material preview reads).
    private static string BatchImageName(BatchJob job)
    {
        SkyLightParameter s = Sky;
        SkyStore.Parse(BatchSkies[job.Sky], &s);
        string flag = s.SkyType == RADIANCE_SKYTYPE.CLEAR ? "+s" : s.SkyType == RADIANCE_SKYTYPE.OVERCAST ? "-c" : s.SkyType == RADIANCE_SKYTYPE.EPWORWEA ? "-W" : "";
        float top;
        lock (Dao.Palette)
            top = Dao.Palette.PaletteDAO.EnergyPalettes.Where(p => p.Goal == (int)job.Goal).SelectMany(p => p.ColorMap).Select(c => c.Energy).DefaultIfEmpty(1000f).Max();
        return FileName(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}_{1}_{2}-{3}-{4}.{5:00}_{6}_{7:F6}", job.View, job.Goal.ToString()[0], s.Month, s.Day, s.Hour, s.Minute, flag, top));
    }

    public static float BatchOverall { get { return Jobs.Count == 0 ? 1f : (float)Done / Jobs.Count; } }
    public static float JobPercent { get { return CurrentJob == null ? 1f : (float)Math.Min(1.0, (DateTime.Now - JobStarted).TotalSeconds / JobSeconds); } }

    public static int BatchLeft
    {
        get
        {
            double spent = (DateTime.Now - Started).TotalSeconds;
            return Done == 0 ? 0 : (int)(spent / Done * (Jobs.Count - Done));
        }
    }
}

public static unsafe partial class Module1
{
    public static IBEngine* IBNATIVE_THREAD_IBEngine_NativeAndSingletonRegistration;
    public static int IBNATIVE_THREAD_IBEngine_Instanciated;
    public static BaseData* IBNATIVE_THREAD_BaseData_NativeAndSingletonRegistration;
    public static int IBNATIVE_THREAD_BaseData_Count;
    public static BatchWorker* IBNATIVE_THREAD_BatchWorker_NativeAndSingletonRegistration;
    public static int IBNATIVE_THREAD_BatchWorker_Count;
    public static readonly ExternalInput* ExternalInputInstance = (ExternalInput*)Marshal.AllocHGlobal(1);
    public static readonly EventOutput* EventOutputInstance = (EventOutput*)Marshal.AllocHGlobal(1);

    public static void* AllocateRaw(ulong a0)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)a0);
        for (ulong i = 0; i < a0; i++)
            ((byte*)p)[i] = 0;
        return (void*)p;
    }

    public static void delete(void* a0, ulong a1)
    {
        if (a0 != null)
            Marshal.FreeHGlobal((IntPtr)a0);
    }

    public static void terminate() { Environment.Exit(1); }

    public static IBEngine* IBEngine_Construct(IBEngine* a0) { return a0; }
    public static BaseData* BaseData_Construct(BaseData* a0) { return a0; }
    public static BatchWorker* BatchWorker_Construct(BatchWorker* a0) { return a0; }
    public static bool IBNATIVE_THREAD_BaseData_init(BaseData* a0) { return true; }

    // ---- engine run ----
    public static bool IBNATIVE_THREAD_IBEngine_DoIndicatorTest(IBEngine* a0, char* a1) { return false; }
    public static bool IBNATIVE_THREAD_IBEngine_DOOfflineRendering(IBEngine* a0, int a1) { return false; }
    public static IBENGINE_STATUS IBNENATIVE_THREAD_Getstate(IBEngine* a0) { return Eng.Status; }
    public static bool IBNATIVE_THREAD_IBEngine_LoadEngineData(IBEngine* a0) { return Eng.LoadContent(); }
    public static bool IBNATIVE_THREAD_IBEngine_InitialiseEngineData(IBEngine* a0) { return Eng.Initialise(); }
    public static IBENGINE_STATUS IBNATIVE_THREAD_IBEngine_LoopOnce(IBEngine* a0) { return Eng.LoopOnce(); }
    public static void IBNATIVE_THREAD_IBEngine_UnloadEngineData(IBEngine* a0) { Eng.Unload(); }
    public static void IBNATIVE_THREAD_IBEngine_ResetEngineState(IBEngine* a0) { Eng.Reset(); }
    public static void IBNATIVE_THREAD_IBEngine_SetWindowMode(IBEngine* a0, int a1) { }

    public static bool[] IBNATIVE_THREAD_EventOutput_GetEvents(EventOutput* a0) { return Eng.PopEvents(); }

    // ---- represented data ----
    public static void IBNATIVE_BG_THREAD_IBRepresentedData_PrepareOpenglData() { }
    public static void IBNATIVE_BG_THREAD_IBRepresentedData_UnloadOpenglAndSDLData() { }
    public static void IBNATIVE_BG_THREAD_IBRepresentedData_GenerateCameraParameter(BaseData* a0) { }
    public static void IBNATIVE_THREAD_IBRepresentedData_GenerateTemporaryExportDirectory() { Eng.NewExportDirectory(); }
    public static void IBNATIVE_THREAD_BaseData_GetSkyLightParameter(BaseData* a0, SkyLightParameter* a1) { lock (Eng.Lock) *a1 = Eng.Sky; }
    public static void IBNATIVE_THREAD_BaseData_ResetSkyLightParameter(BaseData* a0, SkyLightParameter* a1) { lock (Eng.Lock) Eng.Sky = *a1; }

    public static bool IBNATIVE_THREAD_BaseData_PrepareData(BaseData* a0, string project, string batch)
    {
        if (string.IsNullOrEmpty(project))
            return false;
        if (!File.Exists(project))
        {
            Dao.ProjectPath = project; // the load that follows reports it through the error event
            return false;
        }
        if (Path.GetFullPath(project) != (Dao.ProjectPath == "" ? "" : Path.GetFullPath(Dao.ProjectPath)))
            Dao.LoadProject(project);
        if (batch != null)
            Dao.Batch = Dao.ReadBatch(Dao.BatchPath = batch);
        return true;
    }

    public static void IBNATIVE_THREAD_BaseData_AskPause(BaseData* a0, bool pause)
    {
        lock (Eng.Lock)
            Eng.State = pause ? PROGRAM_STATE.PAUSED : Eng.Status == IBENGINE_STATUS.RUNNING ? PROGRAM_STATE.CHECK_LOADING : PROGRAM_STATE.NOT_RUNNING_STATE;
    }

    public static PROGRAM_STATE IBNATIVE_THREAD_BaseData_GetState(BaseData* a0) { return Eng.State; }
    public static PROGRAM_BEHAVIOR IBNATIVE_THREAD_BaseData_GetBehavior(BaseData* a0) { return Eng.Behavior; }
    public static void IBNATIVE_THREAD_BaseData_SetBehavior(BaseData* a0, PROGRAM_BEHAVIOR a1) { Eng.Behavior = a1; }
    public static LOADING_STATE IBNATIVE_THREAD_BaseData_GetLoadingState(BaseData* a0) { return Eng.Loading; }
    public static float IBNATIVE_THREAD_BaseData_GetLoadingPercent(BaseData* a0) { return (float)Eng.Loading / (float)LOADING_STATE.FINISH; }
    public static string IBNATIVE_THREAD_BaseData_GetLoadingFileName(BaseData* a0) { return Eng.LoadingFile; }

    public static string IBNATIVE_THREAD_BaseData_GetLoadingMsgKey(BaseData* a0)
    {
        switch (Eng.Loading)
        {
            case LOADING_STATE.IBN_DATA: return "TL_LOADINGSTATE_CLEANDATA";
            case LOADING_STATE.PREPARE_FOLDER: return "TL_LOADINGSTATE_PREPAREFOLDER";
            case LOADING_STATE.GENSKY: return "TL_LOADINGSTATE_GENSKY";
            case LOADING_STATE.PREPARE_VIEW: return "TL_LOADINGSTATE_PREPAREVIEW";
            case LOADING_STATE.PREPARE_LIGHTING: return "TL_LOADINGSTATE_PREPARELIGHTING";
            case LOADING_STATE.PREPARE_SKYBOX: return "TL_LOADINGSTATE_PREPARESKYBOX";
            case LOADING_STATE.PREPARE_MODEL:
            case LOADING_STATE.PREPARE_METADATA: return "TL_LOADINGSTATE_PREPAREMODEL";
            case LOADING_STATE.FINISH: return "TL_LOADINGSTATE_FINISH";
            default: return "TL_LOADINGSTATE_NONE";
        }
    }

    public static string IBNATIVE_THREAD_BaseData_GetDAOPath(BaseData* a0) { return Dao.Folder; }
    public static string IBNATIVE_THREAD_BaseData_GetDAOName(BaseData* a0) { return Eng.ProjectName; }
    public static PROJECTFILETYPE IBNATIVE_THREAD_BaseData_GetProjectFileType(BaseData* a0) { return Dao.ProjectPath.EndsWith(".ifc", StringComparison.OrdinalIgnoreCase) ? PROJECTFILETYPE.IFC_FILE : PROJECTFILETYPE.DLSP_FILE; }
    public static string IBNATIVE_THREAD_BaseData_GetExecutablePath(BaseData* a0) { return AppDomain.CurrentDomain.BaseDirectory.Replace('\\', '/').TrimEnd('/'); }
    public static string IBNATIVE_THREAD_BaseData_GetDataFilePath(BaseData* a0) { return Eng.DataFilePath; }
    public static void IBNATIVE_THREAD_BaseData_SetDataFilePath(BaseData* a0, string a1) { Eng.DataFilePath = a1 ?? ""; }
    public static string IBNATIVE_THREAD_BaseData_GetExportFilePath(BaseData* a0) { return Eng.ExportFilePath; }
    public static void IBNATIVE_THREAD_BaseData_SetExportFilePath(BaseData* a0, string a1) { Eng.ExportFilePath = a1 ?? ""; }
    public static string IBNATIVE_THREAD_BaseData_GetTemporaryExportFilePath(BaseData* a0) { return Eng.TemporaryExportFilePath; }
    public static string IBNATIVE_THREAD_BaseData_GetLastRenderPath(BaseData* a0) { return Eng.LastRenderPath; }
    public static string IBNATIVE_THREAD_BaseData_GetTemporaryComputeDirectory(BaseData* a0) { return IBNATIVE_SystemUtils_TemporaryComputeDirectory(); }
    public static string IBNATIVE_THREAD_BaseData_GetModelPath(BaseData* a0) { return Dao.Project.GlobalDAO.SceneDAO.ModelPath; }
    public static void IBNATIVE_THREAD_BaseData_SetModelPath(BaseData* a0, string a1) { Dao.Project.GlobalDAO.SceneDAO.ModelPath = a1 ?? ""; }
    public static string IBNATIVE_THREAD_BaseData_GetSkyboxPath(BaseData* a0) { return Dao.Project.GlobalDAO.SceneDAO.SkyBoxPath; }
    public static void IBNATIVE_THREAD_BaseData_SetSkyboxPath(BaseData* a0, string a1) { Dao.Project.GlobalDAO.SceneDAO.SkyBoxPath = a1 ?? ""; }
    public static string IBNATIVE_THREAD_BaseData_GetPalettePath(BaseData* a0) { return Dao.Project.GlobalDAO.HardwareDAO.PalettePath; }
    public static void IBNATIVE_THREAD_BaseData_SetPalettePath(BaseData* a0, string a1) { Dao.Project.GlobalDAO.HardwareDAO.PalettePath = a1 ?? ""; }

    // The palette's file name without extension; "palette-auto" while the project names no palette file.
    public static string IBNATIVE_THREAD_BaseData_GetPaletteName(BaseData* a0)
    {
        string path = Dao.Project.GlobalDAO.HardwareDAO.PalettePath;
        return path == "" ? "palette-auto" : Path.GetFileNameWithoutExtension(path);
    }

    public static void IBNATIVE_THREAD_BaseData_SetPaletteName(BaseData* a0, string a1)
    {
        string path = Dao.Project.GlobalDAO.HardwareDAO.PalettePath;
        string dir = path == "" ? "" : Path.GetDirectoryName(path);
        Dao.Project.GlobalDAO.HardwareDAO.PalettePath = a1 == "palette-auto" ? "" : (dir == "" ? a1 : dir + "/" + a1) + ".dlsc";
    }

    public static string IBNATIVE_THREAD_BaseData_GetPaletteDirectory(BaseData* a0)
    {
        string path = Dao.Resolve(Dao.Project.GlobalDAO.HardwareDAO.PalettePath);
        return path == "" ? Dao.Folder : Path.GetDirectoryName(path).Replace('\\', '/') + "/";
    }

    public static List<int> IBNATIVE_THREAD_BaseData_GetAvailablePalette(BaseData* a0)
    {
        lock (Dao.Palette)
            return Dao.Palette.PaletteDAO.EnergyPalettes.Where(p => p.ColorMap.Count > 0).Select(p => p.Goal).ToList();
    }

    public static RENDERING_GOAL IBNATIVE_THREAD_BaseData_GetRequirePaletteComputing(BaseData* a0) { return Eng.RequirePaletteComputing; }
    public static void IBNATIVE_THREAD_BaseData_SetRequirePaletteComputing(BaseData* a0, RENDERING_GOAL a1) { Eng.RequirePaletteComputing = a1; }
    public static void IBNATIVE_THREAD_BaseData_SetLicense(BaseData* a0, bool a1) { Eng.License = a1; }
    public static FREE_CITY_AVAILABLE IBNATIVE_THREAD_BaseData_GetDefaultCity(BaseData* a0) { return Eng.DefaultCity; }
    public static string IBNATIVE_THREAD_BaseData_GetVersion(BaseData* a0) { return Eng.Version; }
    public static void IBNATIVE_THREAD_BaseData_SetVersion(BaseData* a0, string a1) { Eng.Version = a1 ?? ""; }
    public static bool IBNATIVE_THREAD_BaseData_GetSafeMode(BaseData* a0) { return Eng.SafeMode; }
    public static void IBNATIVE_THREAD_BaseData_SetSafeMode(BaseData* a0, bool a1) { Eng.SafeMode = a1; }
    public static bool IBNATIVE_THREAD_BaseData_GetUseSaveFileForBatch(BaseData* a0) { return Eng.UseSaveFileForBatch; }
    public static void IBNATIVE_THREAD_BaseData_SetUseSaveFileForBatch(BaseData* a0, bool a1) { Eng.UseSaveFileForBatch = a1; }
    public static List<string> IBNATIVE_THREAD_BaseData_GetBackupedViewData(BaseData* a0) { lock (Eng.Lock) return Eng.SavedViews.Select(v => v.Name).ToList(); }
    public static void IBNATIVE_THREAD_BaseData_ResetViewToExport(BaseData* a0) { lock (Eng.Lock) Eng.ExportProbes.Clear(); }
    public static void IBNATIVE_THREAD_BaseData_AddProbeViewDataToExport(BaseData* a0, BatchProbeDAO* a1) { lock (Eng.Lock) Eng.ExportProbes.Add(Dao.Copy(Handles.Get<ProbeData>(a1))); }

    public static CameraDataBackupDAO* IBNATIVE_THREAD_BaseData_GetNamedBackedView(BaseData* a0, string a1)
    {
        CameraDataBackupDAO* dao = (CameraDataBackupDAO*)AllocateRaw((ulong)sizeof(CameraDataBackupDAO));
        lock (Eng.Lock)
        {
            ViewData saved = Eng.SavedViews.FirstOrDefault(v => v.Name == a1);
            dao->CameraType = saved == null ? CAMERA_TYPE.PERSPECTIVE : (CAMERA_TYPE)saved.CameraType;
        }
        return dao;
    }

    // ---- batch worker ----
    public static string IBNATIVE_THREAD_BatchWorker_GetViewName(BatchWorker* a0) { BatchJob j = Eng.CurrentJob; return j == null ? "" : j.View; }
    public static RENDERING_GOAL IBNATIVE_THREAD_BatchWorker_GetRenderGoal(BatchWorker* a0) { BatchJob j = Eng.CurrentJob; return j == null ? RENDERING_GOAL.UNSPECIFIED : j.Goal; }
    public static int IBNATIVE_THREAD_BatchWorker_GetNbSample(BatchWorker* a0) { return 0; }
    public static float IBNATIVE_THREAD_BatchWorker_GetActualRenderingStability(BatchWorker* a0) { return 0f; }
    public static INDICATOR_TYPE IBNATIVE_THREAD_BatchWorker_GetIndicatorStabilityType(BatchWorker* a0) { return (INDICATOR_TYPE)Dao.Batch.BatchDAO.IndicatorStabilityType; }
    public static float IBNATIVE_THREAD_BatchWorker_GetActualIndicatorStability(BatchWorker* a0) { return 0f; }
    public static double IBNATIVE_THREAD_BatchWorker_GetRenderingDuration(BatchWorker* a0) { return (DateTime.Now - Eng.JobStarted).TotalSeconds; }
    public static int IBNATIVE_THREAD_BatchWorker_GetActualTotalDuration(BatchWorker* a0) { return (int)(DateTime.Now - Eng.Started).TotalSeconds; }
    public static int IBNATIVE_THREAD_BatchWorker_GetDurationLeftEstimation(BatchWorker* a0) { return Eng.BatchLeft; }
    public static BATCHSTEP IBNATIVE_THREAD_BatchWorker_GetStep(BatchWorker* a0) { return Eng.BatchStep; }
    public static BATCHINIT IBNATIVE_THREAD_BatchWorker_GetInitStep(BatchWorker* a0) { return BATCHINIT.TOTAL; }
    public static BATCHRENDER IBNATIVE_THREAD_BatchWorker_GetRenderStep(BatchWorker* a0) { return Eng.RenderStep; }
    public static float IBNATIVE_THREAD_BatchWorker_GetStepPercent(BatchWorker* a0) { return Eng.BatchStep == BATCHSTEP.NONE ? 1f : Eng.JobPercent; }
    public static float IBNATIVE_THREAD_BatchWorker_GetOverallPercent(BatchWorker* a0) { return Eng.BatchOverall; }
    public static SkyLightParameter* IBNATIVE_THREAD_BatchWorker_GetSkyLight(BatchWorker* a0) { return Eng.CurrentJob == null ? null : Eng.BatchSky; }
}
