// Stand-in for the native rendering engine (DAO serializer): reads and writes the project, palette, batch and probe-list
// files as JSON (Newtonsoft.Json) laid out after the DAO names, with only the fields the program reads or writes.
// It renders nothing.
//
// Project (.dlsp, .ecs); ModelPath, SkyBoxPath and PalettePath are relative to the project's folder (or absolute);
// Sky is a sky line (see Sky.cs); Goal/CameraType/ToneMapping/Exposure are the M_RENDERING_GOAL, M_CAMERA_TYPE,
// M_RENDERING_TONEMAPPING and M_EXPOSITION_STATUS values; Views are the views opened at load, SavedViews the named
// cameras (the batch renders saved views by name):
// { "GlobalDAO": {
//     "SceneDAO": { "SKPProjectName": "Example", "ModelPath": "model/scene.rif", "SkyBoxPath": "",
//                   "Sky": "gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15",
//                   "Views": [ { "Name": "Entrance", "Goal": 1, "CameraType": 0, "ToneMapping": 3, "Exposure": 0,
//                                "Position": { "x": 0, "y": -5, "z": 1.6 }, "Target": { "x": 0, "y": 0, "z": 1.6 },
//                                "Up": { "x": 0, "y": 0, "z": 1 }, "FovX": 60, "FovY": 45, "Compass": 0 } ],
//                   "SavedViews": [ ...same fields... ],
//                   "Probes": [ { "ScenePosition": {...}, "SceneNormal": {...}, "LookPosition": {...}, "LookDirection": {...} } ] },
//     "WindowDAO": { "Width": 640, "Height": 480, "ColorResolution": 4 },
//     "HardwareDAO": { "PalettePath": "palette.dlsc" } } }
// Palette (.dlsc): { "PaletteDAO": { "EnergyPalettes": [ { "Goal": 1, "ColorMap": [ { "Energy": 0, "Color": { "x": 0, "y": 0, "z": 255 } } ] } ] } }
// Batch (.dlsb): { "BatchDAO": { "GlobalDAOPath": "example.dlsp", "StabilityGoal": 0, "MinimumNbPass": 1,
//     "IndicatorStabilityType": 0, "IndicatorStability": 0.95, "ForceFishEye": true, "FishEyeResolution": { "x": 32, "y": 32 },
//     "SimplifiedDGP": false, "PaletteUsed": 1, "PalettePath": "", "PeriodType": 0, "MeteoFileName": "",
//     "PeriodStartMonth": 6, ... "PeriodEndMinute": 0, "GenSkyList": [ "gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15" ],
//     "Views": [ { "NamePrefix": "Entrance", "JobsToDo": [ 1, 2 ] } ], "Probes": [ { "Name": "...", "ScenePosition": {...}, ... } ] } }
//   beside it, <batch>.save = { "Done": <jobs finished> } (resume data); results go to the folder
//   CALROREXExport/<batch>-results/ beside it (results.json, images/<view>_<goal>_<date>_<sky>_<palette top>.png).
// Probe list (.dlsbplj; .dlsbplb = int count then 12 floats per probe, the four vectors in the order below):
// { "ProbeListDAO": { "ProbesList": [ { "LookPosition": {...}, "LookDirection": {...}, "ScenePosition": {...}, "SceneNormal": {...} } ] } }
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

public struct GlobalDAO { }
public struct SceneDAO { }
public struct WindowDAO { }
public struct HardwareDAO { }
public struct PaletteDAO { }
public struct EnergyPaletteDAO { }
public struct BatchDAO { }
public struct BatchViewDAO { }
public struct BatchProbeDAO { }
public struct ProbeListDAO { }

public class V3 { public float x, y, z; }
public class I2 { public int x, y; }

public class ViewData
{
    public string Name = "";
    public int Goal = (int)RENDERING_GOAL.LUMINANCE, CameraType, ToneMapping = (int)RENDERING_TONEMAPPING.REINHARD_GLOBAL_MAXVISIBILITY_GAMMA, Exposure;
    public V3 Position = new V3 { y = -5, z = 1.6f }, Target = new V3 { z = 1.6f }, Up = new V3 { z = 1 };
    public float FovX = 60, FovY = 45, Compass;
}

public class ProbeData
{
    public string Name;
    public V3 LookPosition = new V3(), LookDirection = new V3(), ScenePosition = new V3(), SceneNormal = new V3();
}

public class SceneDAOData
{
    public string SKPProjectName = "", ModelPath = "", SkyBoxPath = "", Sky = "";
    public List<ViewData> Views = new List<ViewData>(), SavedViews = new List<ViewData>();
    public List<ProbeData> Probes = new List<ProbeData>();
}
public class WindowDAOData { public int Width = 640, Height = 480, ColorResolution = 4; }
public class HardwareDAOData { public string PalettePath = ""; }
public class GlobalDAOData
{
    public SceneDAOData SceneDAO = new SceneDAOData();
    public WindowDAOData WindowDAO = new WindowDAOData();
    public HardwareDAOData HardwareDAO = new HardwareDAOData();
}
public class ProjectFile { public GlobalDAOData GlobalDAO = new GlobalDAOData(); }

public class ColorStop { public float Energy; public V3 Color = new V3(); }
public class EnergyPaletteDAOData { public int Goal; public List<ColorStop> ColorMap = new List<ColorStop>(); }
public class PaletteDAOData { public List<EnergyPaletteDAOData> EnergyPalettes = new List<EnergyPaletteDAOData>(); }
public class PaletteFile { public PaletteDAOData PaletteDAO = new PaletteDAOData(); }

public class BatchViewDAOData { public string NamePrefix = ""; public List<int> JobsToDo = new List<int>(); }
public class BatchDAOData
{
    public string GlobalDAOPath = "", PalettePath = "", MeteoFileName = "";
    public float StabilityGoal, IndicatorStability;
    public int MinimumNbPass = 1, IndicatorStabilityType, PaletteUsed, PeriodType;
    public bool ForceFishEye, SimplifiedDGP;
    public I2 FishEyeResolution = new I2 { x = 500, y = 500 };
    public int PeriodStartMonth, PeriodStartDay, PeriodStartHour, PeriodStartMinute, PeriodEndMonth, PeriodEndDay, PeriodEndHour, PeriodEndMinute;
    public List<string> GenSkyList = new List<string>();
    public List<BatchViewDAOData> Views = new List<BatchViewDAOData>();
    public List<ProbeData> Probes = new List<ProbeData>();
}
public class BatchFile { public BatchDAOData BatchDAO = new BatchDAOData(); }
public class ProbeListDAOData { public List<ProbeData> ProbesList = new List<ProbeData>(); }
public class ProbeListFile { public ProbeListDAOData ProbeListDAO = new ProbeListDAOData(); }
public class BatchSave { public int Done; }

// Gives each managed DAO object a stable native pointer, and back.
public static unsafe class Handles
{
    private static readonly Dictionary<object, IntPtr> Pointers = new Dictionary<object, IntPtr>();
    private static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();

    public static T* Of<T>(object o) where T : unmanaged
    {
        lock (Pointers)
        {
            IntPtr p;
            if (!Pointers.TryGetValue(o, out p))
            {
                p = Marshal.AllocHGlobal(1);
                Pointers[o] = p;
                Objects[p] = o;
            }
            return (T*)p;
        }
    }

    public static D Get<D>(void* p) where D : class
    {
        lock (Pointers)
            return (D)Objects[(IntPtr)p];
    }
}

public static class Dao
{
    public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { Formatting = Formatting.Indented, ObjectCreationHandling = ObjectCreationHandling.Replace };
    public static ProjectFile Project = new ProjectFile(), BaseProject = new ProjectFile();
    public static PaletteFile Palette = new PaletteFile();
    public static BatchFile Batch = new BatchFile();
    public static string ProjectPath = "", BatchPath = "";

    public static T Read<T>(string path) { return JsonConvert.DeserializeObject<T>(File.ReadAllText(path), Settings); }
    public static void Write(string path, object o) { File.WriteAllText(path, JsonConvert.SerializeObject(o, Settings)); }
    public static T Copy<T>(T o) { return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(o, Settings), Settings); }

    // Folder of the loaded project, with a trailing '/'.
    public static string Folder
    {
        get
        {
            if (ProjectPath == "")
                return "";
            string dir = Path.GetDirectoryName(Path.GetFullPath(ProjectPath)).Replace('\\', '/');
            return dir.EndsWith("/") ? dir : dir + "/";
        }
    }

    public static string Resolve(string path)
    {
        if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path))
            return path ?? "";
        return Folder + path;
    }

    // An absolute path made relative to the project's folder.
    public static string Relative(string path)
    {
        if (path == "" || Folder == "")
            return path;
        return Uri.UnescapeDataString(new Uri(Folder).MakeRelativeUri(new Uri(Path.GetFullPath(path))).ToString());
    }

    public static void LoadProject(string path)
    {
        ProjectPath = path;
        BaseProject = Read<ProjectFile>(path) ?? new ProjectFile();
        Project = Copy(BaseProject);
        LoadPalette(Resolve(Project.GlobalDAO.HardwareDAO.PalettePath));
    }

    public static void LoadPalette(string path)
    {
        Palette = File.Exists(path) ? Read<PaletteFile>(path) ?? new PaletteFile() : new PaletteFile();
    }

    public static void SavePalette()
    {
        string path = Resolve(Project.GlobalDAO.HardwareDAO.PalettePath);
        if (path != "")
            Write(path, Palette);
    }

    public static EnergyPaletteDAOData PaletteOf(int goal)
    {
        lock (Palette)
        {
            EnergyPaletteDAOData found = Palette.PaletteDAO.EnergyPalettes.FirstOrDefault(p => p.Goal == goal);
            if (found == null)
                Palette.PaletteDAO.EnergyPalettes.Add(found = new EnergyPaletteDAOData { Goal = goal });
            return found;
        }
    }

    public static List<ProbeData> ReadProbes(string path)
    {
        if (!path.EndsWith(".dlsbplb", StringComparison.OrdinalIgnoreCase))
            return (Read<ProbeListFile>(path) ?? new ProbeListFile()).ProbeListDAO.ProbesList;
        List<ProbeData> probes = new List<ProbeData>();
        using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
        {
            int n = reader.ReadInt32();
            for (int i = 0; i < n; i++)
            {
                Func<V3> v = () => new V3 { x = reader.ReadSingle(), y = reader.ReadSingle(), z = reader.ReadSingle() };
                probes.Add(new ProbeData { LookPosition = v(), LookDirection = v(), ScenePosition = v(), SceneNormal = v() });
            }
        }
        return probes;
    }

    public static void WriteProbes(string path, List<ProbeData> probes)
    {
        if (!path.EndsWith(".dlsbplb", StringComparison.OrdinalIgnoreCase))
        {
            Write(path, new ProbeListFile { ProbeListDAO = new ProbeListDAOData { ProbesList = probes } });
            return;
        }
        using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(probes.Count);
            foreach (ProbeData p in probes)
                foreach (V3 v in new[] { p.LookPosition, p.LookDirection, p.ScenePosition, p.SceneNormal })
                {
                    writer.Write(v.x);
                    writer.Write(v.y);
                    writer.Write(v.z);
                }
        }
    }

    // Each probe of a list file is one batch "view", named after the file and its index.
    public static List<ProbeData> NamedProbes(string path)
    {
        List<ProbeData> probes = ReadProbes(path);
        for (int i = 0; i < probes.Count; i++)
            probes[i].Name = probes[i].Name ?? Path.GetFileNameWithoutExtension(path) + "-" + (i + 1).ToString("000");
        return probes;
    }

    public static BatchFile ReadBatch(string path)
    {
        BatchFile batch = Read<BatchFile>(path) ?? new BatchFile();
        string project = batch.BatchDAO.GlobalDAOPath;
        if (project != "" && !Path.IsPathRooted(project))
            batch.BatchDAO.GlobalDAOPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), project).Replace('\\', '/');
        return batch;
    }
}

public static unsafe partial class Module1
{
    private static readonly DAOSerializer* Serializer = (DAOSerializer*)Marshal.AllocHGlobal(1);

    public static DAOSerializer* DAOSerializer_GetInstance() { return Serializer; }

    public static void DAOSerializer_LoadData(DAOSerializer* a0, string project, string batch)
    {
        Dao.LoadProject(project);
        if (batch != null)
            DAOSerializer_LoadDataFromBatch(a0, batch);
    }

    public static void DAOSerializer_LoadDataFromBatch(DAOSerializer* a0, string batch)
    {
        Dao.BatchPath = batch;
        Dao.Batch = Dao.ReadBatch(batch);
    }

    public static BatchDAO* DAOSerializer_STATICLoadDataFromBatch(string batch) { return Handles.Of<BatchDAO>(Dao.ReadBatch(batch).BatchDAO); }

    public static void DAOSerializer_STATICLoadProbeData(string path, ProbeListDAO* a1)
    {
        Handles.Get<ProbeListDAOData>(a1).ProbesList = Dao.NamedProbes(path);
    }

    // The project as it is now (views, saved views, probes, sky) written back to its file.
    public static void DAOSerializer_SaveData(DAOSerializer* a0)
    {
        lock (Eng.Lock)
        {
            Eng.StoreInProject();
            if (Dao.ProjectPath != "")
                Dao.Write(Dao.ProjectPath, Dao.Project);
            Dao.BaseProject = Dao.Copy(Dao.Project);
            Dao.SavePalette();
        }
    }

    // The settings part (window, hardware, model path) written over the file as it was loaded, and the palette to the
    // file it names (palette "save as" and load call only this).
    public static void DAOSerializer_SaveOriginalData(DAOSerializer* a0)
    {
        Dao.BaseProject.GlobalDAO.HardwareDAO.PalettePath = Dao.Project.GlobalDAO.HardwareDAO.PalettePath;
        if (Dao.ProjectPath != "")
            Dao.Write(Dao.ProjectPath, Dao.BaseProject);
        Dao.SavePalette();
    }

    public static void DAOSerializer_SavePaletteDataOnly(DAOSerializer* a0) { Dao.SavePalette(); }
    public static void DAOSerializer_LoadPalette(DAOSerializer* a0, string path) { Dao.LoadPalette(path); }
    public static void DAOSerializer_ReloadPalette(DAOSerializer* a0)
    {
        string path = Dao.Resolve(Dao.Project.GlobalDAO.HardwareDAO.PalettePath);
        if (File.Exists(path))
            Dao.LoadPalette(path);
    }

    public static void DAOSerializer_ImportProbes(DAOSerializer* a0, string path)
    {
        List<ProbeData> probes = Dao.ReadProbes(path);
        lock (Eng.Lock)
            foreach (ProbeData p in probes)
                Eng.AddProbe(p);
        Eng.Raise(EVENT.PROBE_RECOMPUTED);
    }

    // ids: probe ids to write, or null for all of them.
    public static void DAOSerializer_SerializeProbes(DAOSerializer* a0, string path, List<int> ids)
    {
        List<ProbeData> probes;
        lock (Eng.Lock)
            probes = Eng.Probes.Where(p => ids == null || ids.Contains(((Probe*)p)->Id)).Select(p => Eng.ProbeToData((Probe*)p)).ToList();
        Dao.WriteProbes(path, probes);
    }

    public static GlobalDAO* DAOSerializer_GetGlobalDAO(DAOSerializer* a0) { return Handles.Of<GlobalDAO>(Dao.Project.GlobalDAO); }
    public static GlobalDAO* DAOSerializer_GetBaseGlobalDAO(DAOSerializer* a0) { return Handles.Of<GlobalDAO>(Dao.BaseProject.GlobalDAO); }
    public static PaletteDAO* DAOSerializer_GetPaletteDAO(DAOSerializer* a0) { return Handles.Of<PaletteDAO>(Dao.Palette.PaletteDAO); }
    public static BatchDAO* DAOSerializer_GetBatchDAO(DAOSerializer* a0) { return Handles.Of<BatchDAO>(Dao.Batch.BatchDAO); }

    public static SceneDAO* GlobalDAO_GetSceneDAO(GlobalDAO* a0) { return Handles.Of<SceneDAO>(Handles.Get<GlobalDAOData>(a0).SceneDAO); }
    public static WindowDAO* GlobalDAO_GetWindowDAO(GlobalDAO* a0) { return Handles.Of<WindowDAO>(Handles.Get<GlobalDAOData>(a0).WindowDAO); }
    public static HardwareDAO* GlobalDAO_GetHardwareDAO(GlobalDAO* a0) { return Handles.Of<HardwareDAO>(Handles.Get<GlobalDAOData>(a0).HardwareDAO); }
    public static SceneDAOData SceneDAO_Data(SceneDAO* a0) { return Handles.Get<SceneDAOData>(a0); }
    public static WindowDAOData WindowDAO_Data(WindowDAO* a0) { return Handles.Get<WindowDAOData>(a0); }
    public static HardwareDAOData HardwareDAO_Data(HardwareDAO* a0) { return Handles.Get<HardwareDAOData>(a0); }

    public static EnergyPaletteDAO* PaletteDAO_GetCorrepondingPalette(PaletteDAO* a0, RENDERING_GOAL a1) { return Handles.Of<EnergyPaletteDAO>(Dao.PaletteOf((int)a1)); }

    public static Dictionary<float, vec3> EnergyPaletteDAO_GetColorMap(EnergyPaletteDAO* a0)
    {
        lock (Dao.Palette)
            return Handles.Get<EnergyPaletteDAOData>(a0).ColorMap.GroupBy(c => c.Energy).ToDictionary(g => g.Key, g => new vec3 { x = g.First().Color.x, y = g.First().Color.y, z = g.First().Color.z });
    }

    public static void EnergyPaletteDAO_SetColorMap(EnergyPaletteDAO* a0, Dictionary<float, vec3> a1)
    {
        lock (Dao.Palette)
            Handles.Get<EnergyPaletteDAOData>(a0).ColorMap = a1.OrderBy(c => c.Key).Select(c => new ColorStop { Energy = c.Key, Color = new V3 { x = c.Value.x, y = c.Value.y, z = c.Value.z } }).ToList();
    }

    public static BatchDAOData BatchDAO_Data(BatchDAO* a0) { return Handles.Get<BatchDAOData>(a0); }
    public static BatchViewDAO* BatchDAO_GetView(BatchDAO* a0, int a1) { return Handles.Of<BatchViewDAO>(BatchDAO_Data(a0).Views[a1]); }
    public static BatchViewDAOData BatchViewDAO_Data(BatchViewDAO* a0) { return Handles.Get<BatchViewDAOData>(a0); }

    public static ProbeListDAO* ProbeListDAO_Construct() { return Handles.Of<ProbeListDAO>(new ProbeListDAOData()); }
    public static int ProbeListDAO_GetSize(ProbeListDAO* a0) { return Handles.Get<ProbeListDAOData>(a0).ProbesList.Count; }
    public static BatchProbeDAO* ProbeListDAO_GetProbe(ProbeListDAO* a0, int a1) { return Handles.Of<BatchProbeDAO>(Handles.Get<ProbeListDAOData>(a0).ProbesList[a1]); }
    public static string BatchProbeDAO_GetName(BatchProbeDAO* a0) { return Handles.Get<ProbeData>(a0).Name; }
}
