// Stand-in for the native rendering engine (batch export data, probe compute groups, saved-camera backups,
// reload data): keeps the values the wrappers set, keyed by the native pointer. It renders nothing.
using System;
using System.Collections.Generic;

public struct ExportBatchData { }

public struct BatchProbeComputeGroupDAO { }

public struct CameraDataBackupDAO
{
    public CAMERA_TYPE CameraType;
}

// Values of one ExportBatchData (enums as their int values).
public sealed class ExportBatchDataState
{
    public string Path = "";
    public int MinimumSamplePerPixel;
    public float MinimumStabilityPerPixel;
    public int ComputedIndicatorStabilityOf;
    public float ComputedIndicatorMinimumStability;
    public bool ForceFishEye;
    public bool SimplifiedDGP;
    public string PaletteFilePath = "";
    public int PeriodType;
    public string MeteoFileName = "";
    public int PeriodStartMonth, PeriodStartDay, PeriodStartHour, PeriodStartMinute;
    public int PeriodEndMonth, PeriodEndDay, PeriodEndHour, PeriodEndMinute;
    public List<string> SkyLighVector = new List<string>();
    public List<Tuple<string, List<int>>> ViewAndRenderingGoalMap = new List<Tuple<string, List<int>>>();
    public int PaletteUsed;
    public int FishEyeX = 500, FishEyeY = 500;
}

public static unsafe partial class Module1
{
    private static readonly Dictionary<IntPtr, ExportBatchDataState> ExportBatchStates = new Dictionary<IntPtr, ExportBatchDataState>();

    public static ExportBatchData* ExportBatchData_Construct(ExportBatchData* a0)
    {
        lock (ExportBatchStates)
            ExportBatchStates[(IntPtr)a0] = new ExportBatchDataState();
        return a0;
    }

    public static void ExportBatchData_Destruct(ExportBatchData* a0)
    {
        lock (ExportBatchStates)
            ExportBatchStates.Remove((IntPtr)a0);
    }

    public static ExportBatchDataState ExportBatchData_Data(ExportBatchData* a0)
    {
        lock (ExportBatchStates)
        {
            ExportBatchDataState state;
            if (!ExportBatchStates.TryGetValue((IntPtr)a0, out state))
                ExportBatchStates[(IntPtr)a0] = state = new ExportBatchDataState();
            return state;
        }
    }

    public static BatchProbeComputeGroupDAO* BatchProbeComputeGroupDAO_Construct(BatchProbeComputeGroupDAO* a0)
    {
        return a0;
    }

    public static void BatchProbeComputeGroupDAO_Destruct(BatchProbeComputeGroupDAO* a0)
    {
    }

    public static CAMERA_TYPE CameraDataBackupDAO_GetCameraType(CameraDataBackupDAO* a0)
    {
        return a0->CameraType;
    }

    // ExternalInputReloadData is declared in IBRenderLib (which references this stand-in), hence generic.
    public static T* ExternalInputReloadData_Construct<T>(T* a0) where T : unmanaged
    {
        *a0 = default(T);
        return a0;
    }

    public static void ExternalInputReloadData_Destruct<T>(T* a0) where T : unmanaged
    {
    }
}
