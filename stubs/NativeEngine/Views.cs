// Stand-in for the native rendering engine (views, cameras, probes and the external-input commands): keeps the views,
// their cameras (with undo/redo) and the probes, and applies each pushed command to them. It renders nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

public static unsafe partial class Eng
{
    public static readonly List<IntPtr> Views = new List<IntPtr>(), Probes = new List<IntPtr>();
    public static readonly Dictionary<IntPtr, ViewInfo> Info = new Dictionary<IntPtr, ViewInfo>();
    private static readonly Dictionary<IntPtr, ProbeData> ProbeInfo = new Dictionary<IntPtr, ProbeData>();
    public static int CurrentView = -1, NextViewId;
    public static PROBE_GENERATION_TECH ProbeTech;
    public static PROBE_GENERATION_GRID ProbeGrid = PROBE_GENERATION_GRID.GRID_50CM;
    public static PROBE_DIR ProbeDir;
    public static float ProbeOffset;
    public static PROBE_COLOR_SOURCE ProbeColorMode;

    public static vec3 Vec(V3 v) { return new vec3 { x = v.x, y = v.y, z = v.z }; }
    public static V3 Vec(vec3 v) { return new V3 { x = v.x, y = v.y, z = v.z }; }

    // While views are open one of them is current: the one switched to, else (after a load, or once the current view is
    // killed) the first open one.
    public static View* Current
    {
        get
        {
            foreach (IntPtr p in Views)
                if (((View*)p)->Id == CurrentView)
                    return (View*)p;
            if (Views.Count == 0)
                return null;
            CurrentView = ((View*)Views[0])->Id;
            return (View*)Views[0];
        }
    }

    // Views are never freed (wrappers may still hold them); a killed view only leaves the list.
    public static View* AddView(ViewData d)
    {
        View* v = (View*)Module1.AllocateRaw((ulong)sizeof(View));
        v->Camera = new BaseCamera
        {
            Position = Vec(d.Position), Target = Vec(d.Target), Up = Vec(d.Up), FovX = d.FovX, FovY = d.FovY, OrthoFovX = 10, OrthoFovY = 10,
            ZNear = 0.1f, ZFar = 1000, MovementStep = 1, Compass = d.Compass, Type = (CAMERA_TYPE)d.CameraType,
        };
        v->Id = NextViewId++;
        v->Goal = (RENDERING_GOAL)d.Goal;
        v->ToneMapping = (RENDERING_TONEMAPPING)d.ToneMapping;
        v->Exposure = (EXPOSITION_STATUS)d.Exposure;
        v->Limit.ReinhardFactor = 1;
        v->Exposition.ArbitraryMaxEnergy = 1;
        v->ProbeVisible = true;
        v->ExportType = EXPORT_TYPE.SINGLE_IMAGE;
        v->ImageType = IMAGE_FILETYPE.PNG;
        Views.Add((IntPtr)v);
        Info[(IntPtr)v] = new ViewInfo { Name = d.Name };
        return v;
    }

    public static ViewData ToData(View* v)
    {
        BaseCamera* c = &v->Camera;
        return new ViewData
        {
            Name = Info[(IntPtr)v].Name, Goal = (int)v->Goal, CameraType = (int)c->Type, ToneMapping = (int)v->ToneMapping, Exposure = (int)v->Exposure,
            Position = Vec(c->Position), Target = Vec(c->Target), Up = Vec(c->Up), FovX = c->FovX, FovY = c->FovY, Compass = c->Compass,
        };
    }

    public static void RemoveAllViews()
    {
        Views.Clear();
        CurrentView = -1;
        NextViewId = 0;
    }

    // The camera as it was before a change goes on the undo stack. A drag on a view's slider (force rendering on, from
    // mouse down to mouse up) is one change: only its first step is recorded.
    public static bool DragSnapped;
    public static void Snap(BaseCamera* c)
    {
        ViewInfo info;
        if (!Info.TryGetValue((IntPtr)c, out info) || (ForceRendering && DragSnapped))
            return;
        DragSnapped = ForceRendering;
        info.Undo.Push(*c);
        info.Redo.Clear();
        ((View*)c)->Changed = true;
    }

    public static void UndoRedo(bool undo)
    {
        View* v = Current;
        if (v == null)
            return;
        ViewInfo info = Info[(IntPtr)v];
        Stack<BaseCamera> from = undo ? info.Undo : info.Redo, to = undo ? info.Redo : info.Undo;
        if (from.Count == 0)
            return;
        to.Push(v->Camera);
        v->Camera = from.Pop();
    }

    public static Probe* AddProbe(ProbeData d)
    {
        Probe* p = (Probe*)Module1.AllocateRaw((ulong)sizeof(Probe));
        p->Position = Vec(d.ScenePosition);
        p->Color = new vec3 { x = 1, y = 1, z = 1 };
        p->Visible = true;
        p->Id = Probes.Count;
        Probes.Add((IntPtr)p);
        ProbeInfo[(IntPtr)p] = Dao.Copy(d);
        return p;
    }

    public static ProbeData ProbeToData(Probe* p)
    {
        ProbeData d = Dao.Copy(ProbeInfo[(IntPtr)p]);
        d.ScenePosition = Vec(p->Position);
        return d;
    }

    // Probes named by their index in the list.
    public static void ForProbes(IEnumerable<int> indices, Action<IntPtr> action)
    {
        lock (Lock)
        {
            foreach (int i in indices.Where(i => i >= 0 && i < Probes.Count).Distinct().OrderByDescending(i => i).ToList())
                action(Probes[i]);
            for (int i = 0; i < Probes.Count; i++)
                ((Probe*)Probes[i])->Id = i;
        }
    }

    // A click adds one probe (SINGLE) or a 3 x 3 grid (MULTIPLE) around the camera target, at the offset height.
    public static void AddProbesAtTarget()
    {
        View* v = Current;
        if (v == null)
            return;
        float[] spacing = { 0, 10, 4, 1, 0.75f, 0.5f, 0.25f, 0.2f, 1, 1 };
        float step = ProbeTech == PROBE_GENERATION_TECH.SINGLE ? 0 : spacing[(int)ProbeGrid];
        int n = ProbeTech == PROBE_GENERATION_TECH.SINGLE ? 0 : 1;
        vec3 t = v->Camera.Target;
        float dz = ProbeDir == PROBE_DIR.BOTTOM ? -1 : 1;
        for (int i = -n; i <= n; i++)
            for (int j = -n; j <= n; j++)
            {
                V3 pos = new V3 { x = t.x + i * step, y = t.y + j * step, z = ProbeOffset };
                AddProbe(new ProbeData
                {
                    ScenePosition = pos, SceneNormal = new V3 { z = -dz },
                    LookPosition = new V3 { x = pos.x, y = pos.y, z = pos.z - dz }, LookDirection = new V3 { z = dz },
                });
            }
        Raise(EVENT.PROBE_RECOMPUTED);
    }

    private static View* Copy(View* from, ViewData data)
    {
        View* v = AddView(data);
        int id = v->Id;
        *v = *from;
        v->Id = id;
        v->FrameId = 0;
        return v;
    }

    // Commands pushed by the program, applied at once under the engine lock to the current view (null if none).
    public delegate void ViewCommand(View* view);

    public static void Push(ViewCommand command)
    {
        lock (Lock)
            command(Current);
    }

    public static void CopyView()
    {
        View* v = Current;
        if (v != null)
            Copy(v, ToData(v));
    }

    public static void NewView(RENDERING_GOAL goal)
    {
        View* v = Views.Count > 0 ? (View*)Views[0] : null;
        View* n = v == null ? AddView(new ViewData()) : Copy(v, new ViewData());
        n->Goal = goal;
        Info[(IntPtr)n].Name = "";
    }

    public static RENDERING_GOAL FalseColor(RENDERING_GOAL goal)
    {
        switch (goal)
        {
            case RENDERING_GOAL.LUMINANCE: return RENDERING_GOAL.LUMINANCE_FALSE_COLOR;
            case RENDERING_GOAL.ILLUMINANCE: return RENDERING_GOAL.ILLUMINANCE_FALSE_COLOR;
            case RENDERING_GOAL.RADIANCE_ILLUMINANCE: return RENDERING_GOAL.RADIANCE_ILLUMINANCE_FALSE_COLOR;
            case RENDERING_GOAL.LUMINANCE_FALSE_COLOR: return RENDERING_GOAL.LUMINANCE;
            case RENDERING_GOAL.ILLUMINANCE_FALSE_COLOR: return RENDERING_GOAL.ILLUMINANCE;
            case RENDERING_GOAL.RADIANCE_ILLUMINANCE_FALSE_COLOR: return RENDERING_GOAL.RADIANCE_ILLUMINANCE;
            default: return goal;
        }
    }

    // The palette a goal is shown with: luminance, or illuminance (radiance illuminance included).
    public static RENDERING_GOAL PaletteGoal(RENDERING_GOAL goal)
    {
        switch (goal)
        {
            case RENDERING_GOAL.LUMINANCE:
            case RENDERING_GOAL.LUMINANCE_FALSE_COLOR: return RENDERING_GOAL.LUMINANCE;
            case RENDERING_GOAL.ILLUMINANCE:
            case RENDERING_GOAL.ILLUMINANCE_FALSE_COLOR:
            case RENDERING_GOAL.RADIANCE_ILLUMINANCE:
            case RENDERING_GOAL.RADIANCE_ILLUMINANCE_FALSE_COLOR: return RENDERING_GOAL.ILLUMINANCE;
            default: return RENDERING_GOAL.UNSPECIFIED;
        }
    }

    public static void SwitchColorMode(View* v)
    {
        if (v == null)
            return;
        v->Goal = FalseColor(v->Goal);
        if (v->Goal >= RENDERING_GOAL.LUMINANCE_FALSE_COLOR && v->Goal <= RENDERING_GOAL.RADIANCE_ILLUMINANCE_FALSE_COLOR)
            Raise(EVENT.PALETTE_SWITCH_TO_FALSECOLORMODE);
    }

    public static void BackupView(string name)
    {
        View* v = Current;
        if (v == null)
            return;
        ViewData data = ToData(v);
        data.Name = name;
        SavedViews.RemoveAll(s => s.Name == name);
        SavedViews.Add(data);
        Info[(IntPtr)v].Name = name;
        v->Changed = false;
        Raise(EVENT.SAVED_VIEW_LIST_UPDATE);
    }

    public static void ResetToBackupedView(string name)
    {
        View* v = Current;
        ViewData saved = SavedViews.FirstOrDefault(s => s.Name == name);
        if (v == null || saved == null)
            return;
        Snap(&v->Camera);
        BaseCamera* c = &v->Camera;
        c->Position = Vec(saved.Position);
        c->Target = Vec(saved.Target);
        c->Up = Vec(saved.Up);
        c->FovX = saved.FovX;
        c->FovY = saved.FovY;
        c->Compass = saved.Compass;
        c->Type = (CAMERA_TYPE)saved.CameraType;
        Info[(IntPtr)v].Name = name;
        v->Changed = false;
    }

    public static void Export(EVENT done)
    {
        string dir = NewExportDirectory();
        List<IntPtr> views = done == EVENT.VIEW_EXPORT ? new List<IntPtr> { (IntPtr)Current } : Views.ToList();
        foreach (IntPtr p in views.Where(p => p != IntPtr.Zero))
        {
            View* v = (View*)p;
            string name = Info[p].Name == "" ? "View-" + v->Id.ToString("00") : Info[p].Name;
            BlankImage(dir + FileName(name + "-" + v->Goal) + ".png");
        }
        if (done != EVENT.VIEW_EXPORT)
            File.WriteAllLines(dir + "probes.csv", new[] { "index;x;y;z;luminance;illuminance" }.Concat(Probes.Select((p, i) =>
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};{1};{2};{3};0;0", i, ((Probe*)p)->Position.x, ((Probe*)p)->Position.y, ((Probe*)p)->Position.z))));
        Raise(done);
    }

    public static void CreateSkybox(string path, string[] pictures)
    {
        if (pictures.All(p => File.Exists(Dao.Resolve(p))))
        {
            string[] sides = { "North", "South", "East", "West", "Top", "Down" };
            Dao.Write(path, new { SkyBox = sides.Select((s, i) => new { s, p = pictures[i] }).ToDictionary(x => x.s, x => x.p) });
            Dao.Project.GlobalDAO.SceneDAO.SkyBoxPath = path;
            Raise(EVENT.SAVED_SKYBOX_OK);
        }
        else
            Raise(EVENT.SAVED_SKYBOX_FAILED);
    }

    public static void ExportBatch(ExportBatchDataState d)
    {
        StoreInProject();
        BatchDAOData b = new BatchDAOData
        {
            GlobalDAOPath = Dao.ProjectPath == "" ? "" : Path.GetFullPath(Dao.ProjectPath).Replace('\\', '/'),
            StabilityGoal = d.MinimumStabilityPerPixel, MinimumNbPass = d.MinimumSamplePerPixel, IndicatorStabilityType = d.ComputedIndicatorStabilityOf,
            IndicatorStability = d.ComputedIndicatorMinimumStability, ForceFishEye = d.ForceFishEye, FishEyeResolution = new I2 { x = d.FishEyeX, y = d.FishEyeY },
            SimplifiedDGP = d.SimplifiedDGP, PaletteUsed = d.PaletteUsed, PalettePath = d.PaletteFilePath, PeriodType = d.PeriodType, MeteoFileName = d.MeteoFileName,
            PeriodStartMonth = d.PeriodStartMonth, PeriodStartDay = d.PeriodStartDay, PeriodStartHour = d.PeriodStartHour, PeriodStartMinute = d.PeriodStartMinute,
            PeriodEndMonth = d.PeriodEndMonth, PeriodEndDay = d.PeriodEndDay, PeriodEndHour = d.PeriodEndHour, PeriodEndMinute = d.PeriodEndMinute,
            GenSkyList = d.SkyLighVector.ToList(),
            Views = d.ViewAndRenderingGoalMap.Where(m => SavedViews.Any(s => s.Name == m.Item1)).Select(m => new BatchViewDAOData { NamePrefix = m.Item1, JobsToDo = m.Item2.ToList() }).ToList(),
            Probes = ExportProbes.Where(p => d.ViewAndRenderingGoalMap.Any(m => m.Item1 == p.Name)).Select(Dao.Copy).ToList(),
        };
        if (Dao.ProjectPath != "")
            Dao.Write(Dao.ProjectPath, Dao.Project);
        Dao.Write(d.Path, new BatchFile { BatchDAO = b });
        Raise(EVENT.EXPORT_BATCH);
    }
}

public static unsafe partial class Module1
{
    public static ViewManager* VIEW_MANAGER = (ViewManager*)Marshal.AllocHGlobal(1);
    public static TechnicManager* TECHNIC_MANAGER = Eng.Technic((TechnicManager*)AllocateRaw((ulong)sizeof(TechnicManager)));
    public static ProbeManager* VIEWMGR = ProbeManagerCtor((ProbeManager*)AllocateRaw(144));
    public static int ProbeManagerUseCount;
    public static float ProbeSize = 0.1f;

    // ---- view manager ----
    public static int GetNbView(ViewManager* a0) { lock (Eng.Lock) return Eng.Views.Count; }
    public static View* GetIndexedView(ViewManager* a0, int a1) { lock (Eng.Lock) return a1 >= 0 && a1 < Eng.Views.Count ? (View*)Eng.Views[a1] : null; }
    public static View* GetView(ViewManager* a0, int a1) { lock (Eng.Lock) return (View*)Eng.Views.FirstOrDefault(p => ((View*)p)->Id == a1); }
    public static TechnicManager* TechnicManagerGetPTR(TechnicManager* a0) { return TECHNIC_MANAGER; }
    public static FAST_RENDERING_TYPE GetFastRenderingType(TechnicManager* a0) { return a0->FastRendering; }
    public static DENOIZING_TYPE GetDenoizingType(TechnicManager* a0) { return a0->Denoizing; }

    // ---- view ----
    public static RenderingLimit* GetRenderingLimit(View* a0) { return a0 == null ? null : &a0->Limit; }
    public static Indicator* GetIndicator(View* a0) { return a0 == null ? null : &a0->Indicator; }
    public static int ViewGetId(View* a0) { return a0->Id; }
    public static void* ViewGetWindowWPtr(View* a0) { return null; }
    public static BaseCamera* BaseCameraGetPTR(View* a0) { return &a0->Camera; }
    public static Camera* CameraGetPTR(View* a0) { return (Camera*)&a0->Camera; }
    public static RENDERING_GOAL View_GetRenderingGoal(View* a0) { return a0->Goal; }
    public static RENDERING_TONEMAPPING View_GetToneMapping(View* a0) { return a0->ToneMapping; }
    public static string View_GetDefaultViewName(View* a0) { lock (Eng.Lock) return Eng.Info[(IntPtr)a0].Name; }
    public static void View_SetUIViewName(View* a0, string a1) { lock (Eng.Lock) Eng.Info[(IntPtr)a0].UIName = a1; }
    // The views send these on every loop while a slider is held: only a new value is a camera change.
    public static void View_UpdateCameraFovX(View* a0, float a1) { lock (Eng.Lock) if (a0->Camera.FovX != a1) { Eng.Snap(&a0->Camera); a0->Camera.FovX = a1; } }
    public static void View_UpdateCameraFovY(View* a0, float a1) { lock (Eng.Lock) if (a0->Camera.FovY != a1) { Eng.Snap(&a0->Camera); a0->Camera.FovY = a1; } }
    public static void UpdateFromCompassDirection(View* a0, float a1) { lock (Eng.Lock) if (a0->Camera.Compass != a1) { Eng.Snap(&a0->Camera); a0->Camera.Compass = a1; } }
    public static bool ViewIsRendering(View* a0) { return Eng.State == PROGRAM_STATE.CHECK_LOADING; }
    public static EXPOSITION_STATUS GetExpositionMode(View* a0) { return a0->Exposure; }
    public static void SetExpositionMode(View* a0, EXPOSITION_STATUS a1) { a0->Exposure = a1; }
    public static RENDERTYPE GetRenderType(View* a0) { return default(RENDERTYPE); }
    public static void SetExportType(View* a0, EXPORT_TYPE a1) { a0->ExportType = a1; }
    public static EXPORT_TYPE GetExportType(View* a0) { return a0->ExportType; }
    public static void SetExportImageType(View* a0, IMAGE_FILETYPE a1) { a0->ImageType = a1; }
    public static IMAGE_FILETYPE GetExportedImageType(View* a0) { return a0->ImageType; }
    public static bool IsProbeVisible(View* a0) { return a0->ProbeVisible; }
    public static bool IsDenoizerRunning(View* a0) { return a0->Denoizer; }
    public static int GetFrameId(View* a0) { return a0->FrameId; }
    public static float GetStability(View* a0) { return 0f; }
    public static bool IsRenderingAsRestart(View* a0) { return a0->FrameId <= 1; }
    public static bool IsViewHasChanged(View* a0) { return a0->Changed; }
    public static RenderTimer* GetRenderTimer(View* a0) { return &a0->Timer; }
    public static double GetRenderTime(RenderTimer* a0) { return a0->Time; }
    public static bool GetIndicatorIsComputed(View* a0) { return a0->IndicatorComputed; }
    public static float RenderingLimit_GetReinhardExpositionFactor(RenderingLimit* a0) { return a0->ReinhardFactor; }
    public static float Indicator_Get(Indicator* a0, INDICATOR_TYPE a1)
    {
        float[] values = { a0->DGP, a0->DGI, a0->UGR, a0->DGR, a0->VCP, a0->CGI, a0->UGP, a0->LVeil };
        return values[(int)a1];
    }
    public static double Indicator_GetComputationConfidence(Indicator* a0) { return a0->Confidence; }

    // ---- camera ----
    public static float GetMovementStep(BaseCamera* a0) { return a0->MovementStep; }
    public static void SetMovementStep(BaseCamera* a0, float a1) { a0->MovementStep = a1; }
    public static float GetCompassDirection(Camera* a0) { return a0->Base.Compass; }
    public static vec3* GetCameraPosition(BaseCamera* a0) { return &a0->Position; }
    public static vec3* GetCameraUp(BaseCamera* a0) { return &a0->Up; }
    public static vec3* GetCameraTarget(BaseCamera* a0) { return &a0->Target; }
    public static void SetCameraPosition(BaseCamera* a0, float a1, float a2, float a3) { lock (Eng.Lock) { Eng.Snap(a0); a0->Position = new vec3 { x = a1, y = a2, z = a3 }; } }
    public static void SetCameraUp(BaseCamera* a0, float a1, float a2, float a3) { lock (Eng.Lock) { Eng.Snap(a0); a0->Up = new vec3 { x = a1, y = a2, z = a3 }; } }
    public static void SetCameraTarget(BaseCamera* a0, float a1, float a2, float a3) { lock (Eng.Lock) { Eng.Snap(a0); a0->Target = new vec3 { x = a1, y = a2, z = a3 }; } }
    public static float GetCameraFovX(BaseCamera* a0) { return a0->FovX; }
    public static void SetCameraFovX(BaseCamera* a0, float a1) { lock (Eng.Lock) { Eng.Snap(a0); a0->FovX = a1; } }
    public static void SetCameraFovXKeepRatio(BaseCamera* a0, float a1) { lock (Eng.Lock) { Eng.Snap(a0); a0->FovY *= a0->FovX == 0 ? 1 : a1 / a0->FovX; a0->FovX = a1; } }
    public static float GetCameraFovY(BaseCamera* a0) { return a0->FovY; }
    public static void SetCameraFovY(BaseCamera* a0, float a1) { lock (Eng.Lock) { Eng.Snap(a0); a0->FovY = a1; } }
    public static void SetCameraFovYKeepRatio(BaseCamera* a0, float a1) { lock (Eng.Lock) { Eng.Snap(a0); a0->FovX *= a0->FovY == 0 ? 1 : a1 / a0->FovY; a0->FovY = a1; } }
    public static float GetCameraOrthoFovX(BaseCamera* a0) { return a0->OrthoFovX; }
    public static void SetCameraOrthoFovX(BaseCamera* a0, float a1) { a0->OrthoFovX = a1; }
    public static float GetCameraOrthoFovY(BaseCamera* a0) { return a0->OrthoFovY; }
    public static void SetCameraOrthoFovY(BaseCamera* a0, float a1) { a0->OrthoFovY = a1; }
    public static float GetCameraZNear(BaseCamera* a0) { return a0->ZNear; }
    public static void SetCameraZNear(BaseCamera* a0, float a1) { a0->ZNear = a1; }
    public static float GetCameraZFar(BaseCamera* a0) { return a0->ZFar; }
    public static void SetCameraZFar(BaseCamera* a0, float a1) { a0->ZFar = a1; }
    public static CAMERA_TYPE GetCameraType(BaseCamera* a0) { return a0->Type; }
    public static bool CanUndo(BaseCamera* a0) { lock (Eng.Lock) return Eng.Info[(IntPtr)a0].Undo.Count > 0; }
    public static bool CanRedo(BaseCamera* a0) { lock (Eng.Lock) return Eng.Info[(IntPtr)a0].Redo.Count > 0; }

    // ---- probes ----
    public static ProbeManager* ProbeManagerCtor(ProbeManager* a0) { return a0; }
    public static ExpositionProbe* GetExpositionProbe(ProbeManager* a0, View* a1) { return a1 == null ? null : &a1->Exposition; }
    public static int NB_PROBE_TO_HARVEST(ProbeManager* a0) { lock (Eng.Lock) return Eng.Probes.Count; }
    public static bool IBN_PROBE(ProbeManager* a0) { lock (Eng.Lock) return Eng.Probes.Count > 0; }
    // An index past the list (probes deleted meanwhile) reads as an empty probe.
    private static readonly Probe* NoProbe = (Probe*)AllocateRaw((ulong)sizeof(Probe));
    public static Probe* GET_PROBE(ProbeManager* a0, int a1) { lock (Eng.Lock) return a1 >= 0 && a1 < Eng.Probes.Count ? (Probe*)Eng.Probes[a1] : NoProbe; }
    public static PROBE_GENERATION_GRID GetProbeGridType(ProbeManager* a0) { return Eng.ProbeGrid; }
    public static void SetProbeGridType(ProbeManager* a0, PROBE_GENERATION_GRID a1) { Eng.ProbeGrid = a1; }
    public static vec3* GetMaxOutputColor(ExpositionProbe* a0) { return &a0->MaxOutputColor; }
    public static vec3* GetMaxOutputUtils(ExpositionProbe* a0) { return &a0->MaxOutputUtils; }
    public static void SetArbitraryMaxEnergy(ExpositionProbe* a0, float a1) { a0->ArbitraryMaxEnergy = a1; }
    public static float GetArbitraryMaxEnergy(ExpositionProbe* a0) { return a0->ArbitraryMaxEnergy; }
    public static float ExpositionProbe_GetMaxValueAsLuminance(ExpositionProbe* a0) { return 0f; }
    public static float ExpositionProbe_GetMaxValueAsIlluminance(ExpositionProbe* a0) { return 0f; }
    public static vec3* GetProbeRepresentationColor(Probe* a0) { return &a0->Color; }
    public static vec3* GetScenePosition(Probe* a0) { return &a0->Position; }
    public static dvec3* GetAccumulateVisibleEnergy(Probe* a0) { return &a0->VisibleEnergy; }
    public static dvec3* GetAccumulateReceiveEnergy(Probe* a0) { return &a0->ReceiveEnergy; }
    public static float GetLuminance(Probe* a0) { return a0->Luminance; }
    public static float GetLuminanceStability(Probe* a0) { return a0->LuminanceStability; }
    public static float GetIlluminance(Probe* a0) { return a0->Illuminance; }
    public static float GetIlluminanceStability(Probe* a0) { return a0->IlluminanceStability; }
    public static float GetStability(Probe* a0) { return a0->Stability; }
    public static int GetFrameId(Probe* a0) { return a0->FrameId; }
    public static bool IsBlinking(Probe* a0) { return a0->Blinking; }
    public static bool IsVisible(Probe* a0) { return a0->Visible; }

    // ---- external input ----
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushAddProbe(ExternalInput* a0, int a1, int a2) { lock (Eng.Lock) Eng.AddProbesAtTarget(); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushExpositionProbe(ExternalInput* a0, int a1, int a2) { Eng.Push(v => { if (v != null) v->Exposition.Base.Position = v->Camera.Target; }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchColorMode(ExternalInput* a0) { Eng.Push(Eng.SwitchColorMode); }
    // Taken by the next engine loop (Eng.LoopOnce), so the views updated after that loop show the new state.
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchPauseRendering(ExternalInput* a0) { lock (Eng.Lock) Eng.PauseSwitchAsked = !Eng.PauseSwitchAsked; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchShowProbe(ExternalInput* a0) { Eng.Push(v => { if (v != null) v->ProbeVisible = !v->ProbeVisible; }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchProbeAssignTech(ExternalInput* a0, PROBE_GENERATION_TECH a1, PROBE_GENERATION_GRID a2, PROBE_DIR a3, float a4)
    {
        lock (Eng.Lock)
        {
            Eng.ProbeTech = a1;
            Eng.ProbeGrid = a2;
            Eng.ProbeDir = a3;
            Eng.ProbeOffset = a4;
        }
    }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushProbeChangeColor(ExternalInput* a0, int a1, float a2, float a3, float a4) { Eng.ForProbes(new[] { a1 }, p => ((Probe*)p)->Color = new vec3 { x = a2, y = a3, z = a4 }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushProbeBlink(ExternalInput* a0, int a1) { IBNATIVE_THREAD_ExternalInput_BG_PushProbeListBlink(a0, new List<int> { a1 }, true); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushProbeBlinkOff(ExternalInput* a0, int a1) { IBNATIVE_THREAD_ExternalInput_BG_PushProbeListBlink(a0, new List<int> { a1 }, false); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushProbeListBlink(ExternalInput* a0, List<int> a1, bool a2) { Eng.ForProbes(a1, p => ((Probe*)p)->Blinking = a2); Eng.Raise(EVENT.PROBE_BLINKUPDATED); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushProbeListVisibility(ExternalInput* a0, List<int> a1, bool a2) { Eng.ForProbes(a1, p => ((Probe*)p)->Visible = a2); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushDeleteProbes(ExternalInput* a0, List<int> a1) { Eng.ForProbes(a1, p => Eng.Probes.Remove(p)); Eng.Raise(EVENT.PROBE_RECOMPUTED); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushClearProbe(ExternalInput* a0) { lock (Eng.Lock) Eng.Probes.Clear(); Eng.Raise(EVENT.PROBE_RECOMPUTED); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushGrowProbe(ExternalInput* a0) { ProbeSize *= 1.25f; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushShrinkProbe(ExternalInput* a0) { ProbeSize /= 1.25f; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushRecomputeProbeSize(ExternalInput* a0, float a1) { ProbeSize = a1; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchProbeColorMode(ExternalInput* a0, PROBE_COLOR_SOURCE a1) { Eng.ProbeColorMode = a1; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushStopRendering(ExternalInput* a0) { lock (Eng.Lock) Eng.StopAsked = Eng.Status != IBENGINE_STATUS.NONE; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchView(ExternalInput* a0, int a1) { lock (Eng.Lock) Eng.CurrentView = a1; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushCopyView(ExternalInput* a0) { lock (Eng.Lock) Eng.CopyView(); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushNewView(ExternalInput* a0, RENDERING_GOAL a1) { lock (Eng.Lock) Eng.NewView(a1); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushKillView(ExternalInput* a0, int a1) { lock (Eng.Lock) Eng.Views.RemoveAll(p => ((View*)p)->Id == a1); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchRenderingGoal(ExternalInput* a0, RENDERING_GOAL a1) { Eng.Push(v => { if (v != null) v->Goal = a1; }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchExpositionStatus(ExternalInput* a0, EXPOSITION_STATUS a1, float a2) { Eng.Push(v => { if (v != null) { v->Exposure = a1; v->ExposureEnergy = a2; } }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushChangeExpositionReinhartFactor(ExternalInput* a0, float a1) { Eng.Push(v => { if (v != null) v->Limit.ReinhardFactor = a1; }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchToneMappingTechnic(ExternalInput* a0, RENDERING_TONEMAPPING a1) { Eng.Push(v => { if (v != null) v->ToneMapping = a1; }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushExport(ExternalInput* a0) { lock (Eng.Lock) Eng.Export(EVENT.VIEW_EXPORT); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushGlobaleExport(ExternalInput* a0) { lock (Eng.Lock) Eng.Export(EVENT.GLOBAL_EXPORT); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushProbeExport(ExternalInput* a0) { lock (Eng.Lock) Eng.Export(EVENT.PROBE_EXPORT); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushLightPathLen(ExternalInput* a0, int a1) { }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushWindowsModification(ExternalInput* a0, int a1, int a2, int a3)
    {
        WindowDAOData window = Dao.Project.GlobalDAO.WindowDAO;
        window.Width = a1;
        window.Height = a2;
        window.ColorResolution = a3;
    }
    // A restart reloads the views: for a moment the engine is busy (not CHECK_LOADING), then the loop goes on.
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushEngineRestart(ExternalInput* a0)
    {
        lock (Eng.Lock)
            if (Eng.Status == IBENGINE_STATUS.RUNNING)
            {
                Eng.State = PROGRAM_STATE.M_RENDERING;
                Eng.ReloadUntil = DateTime.Now.AddSeconds(1.5);
            }
    }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushEngineRestart<T>(ExternalInput* a0, T a1) where T : unmanaged { IBNATIVE_THREAD_ExternalInput_BG_PushEngineRestart(a0); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSave(ExternalInput* a0) { DAOSerializer_SaveData(null); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSaveAs(ExternalInput* a0, string a1)
    {
        HardwareDAOData hardware = Dao.Project.GlobalDAO.HardwareDAO;
        SceneDAOData scene = Dao.Project.GlobalDAO.SceneDAO;
        string model = Dao.Resolve(scene.ModelPath), skybox = Dao.Resolve(scene.SkyBoxPath), palette = Dao.Resolve(hardware.PalettePath);
        Dao.ProjectPath = a1;
        scene.ModelPath = Dao.Relative(model);
        scene.SkyBoxPath = Dao.Relative(skybox);
        hardware.PalettePath = Dao.Relative(palette);
        DAOSerializer_SaveData(null);
    }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchForceRendering(ExternalInput* a0, bool a1) { lock (Eng.Lock) { Eng.ForceRendering = a1; Eng.DragSnapped = false; } }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSetRenderingView(ExternalInput* a0, int a1, int a2, int a3) { }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushReplaceRenderingViews(ExternalInput* a0) { }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushAutoComputeEnergyPalette(ExternalInput* a0) { Eng.ComputePalettes(); Eng.Raise(EVENT.PALETTE_UPDATE); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushTargetCenterScene(ExternalInput* a0) { Eng.Push(v => { if (v != null) { Eng.Snap(&v->Camera); v->Camera.Target = new vec3 { z = v->Camera.Position.z }; } }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushRedoView(ExternalInput* a0) { lock (Eng.Lock) Eng.UndoRedo(false); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushUndoView(ExternalInput* a0) { lock (Eng.Lock) Eng.UndoRedo(true); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchDenoizerComputing(ExternalInput* a0) { Eng.Push(v => { if (v != null) v->Denoizer = !v->Denoizer; }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushChangeCameraType(ExternalInput* a0, CAMERA_TYPE a1) { Eng.Push(v => { if (v != null) { Eng.Snap(&v->Camera); v->Camera.Type = a1; } }); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushMouseMove(ExternalInput* a0, int a1, int a2) { }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchMoveTech(ExternalInput* a0) { TECHNIC_MANAGER->FastRendering = TECHNIC_MANAGER->FastRendering == FAST_RENDERING_TYPE.CPU ? FAST_RENDERING_TYPE.GPU : FAST_RENDERING_TYPE.CPU; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushSwitchDenoizeTech(ExternalInput* a0) { TECHNIC_MANAGER->Denoizing = TECHNIC_MANAGER->Denoizing == DENOIZING_TYPE.CPU ? DENOIZING_TYPE.GPU : DENOIZING_TYPE.CPU; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushAskIndicatorComputation(ExternalInput* a0) { lock (Eng.Lock) foreach (IntPtr p in Eng.Views) ((View*)p)->IndicatorComputed = true; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushLockCamera(ExternalInput* a0, bool a1) { Eng.CameraLocked = a1; }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushBackupView(ExternalInput* a0, string a1) { lock (Eng.Lock) Eng.BackupView(a1); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushResetToBackupedView(ExternalInput* a0, string a1) { lock (Eng.Lock) Eng.ResetToBackupedView(a1); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushUpdateCamera(ExternalInput* a0, vec3* a1, vec3* a2, vec3* a3, float a4, float a5, float a6, float a7, float a8)
    {
        Eng.Push(v =>
        {
            if (v == null)
                return;
            Eng.Snap(&v->Camera);
            v->Camera.Position = *a1;
            v->Camera.Up = *a2;
            v->Camera.Target = *a3;
            v->Camera.FovX = a4;
            v->Camera.FovY = a5;
            v->Camera.ZNear = a6;
            v->Camera.ZFar = a7;
            v->Camera.MovementStep = a8;
        });
    }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushCreateSkybox(ExternalInput* a0, string a1, string[] a2) { lock (Eng.Lock) Eng.CreateSkybox(a1, a2); }
    public static void IBNATIVE_THREAD_ExternalInput_BG_PushExportBatch(ExternalInput* a0, ExportBatchData* a1) { lock (Eng.Lock) Eng.ExportBatch(ExportBatchData_Data(a1)); }
}
