// Stand-in for the native rendering engine (types): the native structs and enums the managed wrapper passes.
// Structs are unmanaged so pointers to them compile; the numbers they hold live in their own memory, anything
// managed is kept by the stand-in keyed by the pointer. Enum values mirror the managed IBRenderLib.M_* enums.
// It renders nothing.

public struct IBEngine { }
public struct BaseData { }
public struct DAOSerializer { }
public struct ViewManager { }
public struct BatchWorker { }
public struct ProbeManager { }
public struct RenderingLimit { public float ReinhardFactor; }
public struct Indicator { public float DGP, DGI, UGR, DGR, VCP, CGI, UGP, LVeil; public double Confidence; }
public struct TechnicManager { public FAST_RENDERING_TYPE FastRendering; public DENOIZING_TYPE Denoizing; }
public struct RenderTimer { public double Time; }
public struct ExternalInput { }
public struct EventOutput { }

public struct vec3 { public float x, y, z; }
public struct dvec3 { public double x, y, z; }
public struct ivec2 { public int x, y; }

// A probe: its numbers live here; ExpositionProbe starts with the same layout so it can be read as a Probe.
public struct Probe
{
    public int Id, FrameId;
    public vec3 Position, Color;
    public dvec3 VisibleEnergy, ReceiveEnergy;
    public float Luminance, LuminanceStability, Illuminance, IlluminanceStability, Stability;
    public bool Blinking, Visible;
}

public struct ExpositionProbe
{
    public Probe Base;
    public vec3 MaxOutputColor, MaxOutputUtils;
    public float ArbitraryMaxEnergy;
}

// The camera of a view (BaseCamera and Camera address the same block).
public struct BaseCamera
{
    public vec3 Position, Up, Target;
    public float FovX, FovY, OrthoFovX, OrthoFovY, ZNear, ZFar, MovementStep, Compass;
    public CAMERA_TYPE Type;
}
public struct Camera { public BaseCamera Base; }

public struct View
{
    public BaseCamera Camera;
    public RenderingLimit Limit;
    public Indicator Indicator;
    public RenderTimer Timer;
    public ExpositionProbe Exposition;
    public int Id, FrameId;
    public RENDERING_GOAL Goal;
    public RENDERING_TONEMAPPING ToneMapping;
    public EXPOSITION_STATUS Exposure;
    public float ExposureEnergy;
    public EXPORT_TYPE ExportType;
    public IMAGE_FILETYPE ImageType;
    public bool ProbeVisible, Denoizer, IndicatorComputed, Changed;
}

public enum IBENGINE_STATUS { NONE, LOADCONTENT, INITIALISE, RUNNING, STOPCALLED, UNLOADCONTENT, TOTAL }
public enum PROGRAM_STATE { NOT_RUNNING_STATE, CHECK_LOADING, PAUSED, M_SAVING, M_RENDERING, M_EXPORTING, TOTAL }
public enum PROGRAM_BEHAVIOR { OFFLINE, OFFLINE_BATCH, TOTAL }
public enum LOADING_STATE { NONE, IBN_DATA, PREPARE_FOLDER, GENSKY, PREPARE_VIEW, PREPARE_LIGHTING, PREPARE_SKYBOX, PREPARE_MODEL, PREPARE_METADATA, FINISH, TOTAL }
public enum EVENT
{
    VIEW_EXPORT, GLOBAL_EXPORT, PROBE_EXPORT, PROBE_RECOMPUTED, PROBE_BLINKUPDATED, PALETTE_UPDATE, PALETTE_SWITCH_TO_FALSECOLORMODE,
    SAVED_VIEW_LIST_UPDATE, SAVED_SKYBOX_OK, SAVED_SKYBOX_FAILED, ISSUE_DETECTED, LOADING_DONE, EXPORT_BATCH,
    LOCATION_NOTALLOWED_FOR_UNLICENSED_VERSION, TOTAL
}
public enum FREE_CITY_AVAILABLE { NONE = -1, SEATTLE, MUNICH, WELLINGTON, REYKJAVIK, TOTAL }
public enum PROJECTFILETYPE { DLSP_FILE, IFC_FILE }
public enum RENDERING_GOAL
{
    UNSPECIFIED, LUMINANCE, ILLUMINANCE, RADIANCE_ILLUMINANCE, LUMINANCE_FALSE_COLOR, ILLUMINANCE_FALSE_COLOR,
    RADIANCE_ILLUMINANCE_FALSE_COLOR, INDEXED_PROBE_FALSE_COLOR, COUNT, E__COLORS, PALETTE_GOAL_MANUAL
}
public enum EXPOSITION_STATUS { VUE, PROBE, STATIC, DYNAMIC, TOTAL }
public enum RENDERING_TONEMAPPING
{
    NONE, LINEAR, GAMMA, REINHARD_GLOBAL_MAXVISIBILITY_GAMMA, REINHARD_GLOBAL_MAXCONTRASTE_GAMMA, REINHARD_GLOBAL_MAXVISIBILITY,
    REINHARD_GLOBAL_MAXCONTRASTE, TOTAL
}
public enum CAMERA_TYPE { PERSPECTIVE, ORTHOGONAL, FISHEYE_HEMI, FISHEYE_ANG, TOTAL }
public enum PROBE_GENERATION_TECH { SINGLE, MULTIPLE }
public enum PROBE_GENERATION_GRID { NONE, SPARSE, SIMPLE, DETAILED, GRID_75CM, GRID_50CM, GRID_25CM, GRID_20CM, EN17037, GRID_16x9 }
public enum PROBE_DIR { BOTTOM, TOP, SMALLSIZE_LR, BIGSIZE_LR, FOUR_DIR }
public enum PROBE_COLOR_SOURCE { REPRESENTATION_SELF, PALETTE_LUMINANCE, PALETTE_ILLUMINANCE, PALETTE_STABILITY }
public enum BATCHSTEP { NONE, COMPUTEVIEW, COMPUTEPROBES, FINALEXPORT, TOTAL }
public enum BATCHINIT { SKIES, SOLIDANGLE, PROBES, TOTAL }
public enum BATCHRENDER { SELECTSKY, PRERENDER, RENDER, INDICATOR, POSTRENDER_PASS1, POSTRENDER_PASS2, EXPORT, NOLIGHT, TOTAL }
public enum INDICATOR_TYPE { NONE = -1, DGP, DGI, UGR, DGR, VCP, CGI, UGP, LVEIL, TOTAL }
public enum EXPORT_TYPE { NONE = -1, SINGLE_IMAGE, RICHHTML, TOTAL }
public enum IMAGE_FILETYPE { NONE = -1, PPM, OEXR, HDR, HDR_PCOND, PNG, TOTAL }
public enum FAST_RENDERING_TYPE { CPU, GPU, TOTAL }
public enum DENOIZING_TYPE { CPU, GPU, TOTAL }
public enum RENDERTYPE { }
