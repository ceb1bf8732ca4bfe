/*
 * Reads a batch file's settings from a native batch record. Every property goes through Data,
 * which asks Module1 for the record's data again on each access, so nothing is cached on the
 * managed side. The sky list and fisheye resolution are copied into managed objects, while views
 * come back as IBBatchViewDAO wrappers fetched by index from the same native record.
 */
using System;
using System.Collections.Generic;

namespace IBRenderLib
{
    /// <summary>
    /// The settings of a batch file: rendering limits, palette, period, skies and the views to compute.
    /// </summary>
    public unsafe class IBBatchDAO
    {
        private BatchDAO* _nativeDAO;

        public IBBatchDAO(BatchDAO* nativeDAO)
        {
            _nativeDAO = nativeDAO;
        }

        /// <summary>
        /// Fetched again on every use, so a getter that reads Data twice, such as
        /// FishEyeResolution, makes two native calls.
        /// </summary>
        private BatchDAOData Data => Module1.BatchDAO_Data(_nativeDAO);

        public float StabilityGoal => Data.StabilityGoal;
        public float IndicatorStability => Data.IndicatorStability;
        public int MinimumNbPass => Data.MinimumNbPass;
        public M_INDICATOR_TYPE IndicatorStabilityType => (M_INDICATOR_TYPE)Data.IndicatorStabilityType;
        public bool ForceFishEye => Data.ForceFishEye;
        public bool SimplifiedDGP => Data.SimplifiedDGP;
        public M_BATCHCOMPUTEPALETTE PaletteUsed => (M_BATCHCOMPUTEPALETTE)Data.PaletteUsed;
        public string PalettePath => Data.PalettePath;
        public M_PERIOD_TYPE PeriodType => (M_PERIOD_TYPE)Data.PeriodType;

        public IBIVec2 FishEyeResolution
        {
            get
            {
                // The returned IBIVec2 allocates its own native block and receives copies of the
                // values, so the caller owns it and must Dispose it.
                IBIVec2 result = new IBIVec2();
                result.x = Data.FishEyeResolution.x;
                result.y = Data.FishEyeResolution.y;
                GC.KeepAlive(this);
                return result;
            }
        }

        //Path of the project file the batch computes
        public string GetGlobalDAOPath()
        {
            string result = Data.GlobalDAOPath;
            GC.KeepAlive(this);
            return result;
        }

        public List<string> GetGenSkyList()
        {
            // The sky names are copied into a new list, so adding or removing entries leaves the
            // batch's list unchanged.
            List<string> result = new List<string>(Data.GenSkyList);
            GC.KeepAlive(this);
            return result;
        }

        public List<IBBatchViewDAO> GetBackupedViewData()
        {
            List<IBBatchViewDAO> result = new List<IBBatchViewDAO>();
            // The count comes from the view list, but each wrapper is fetched by index through
            // BatchDAO_GetView; with no views the loop is skipped and the list is empty.
            int n = Data.Views.Count;
            for (int i = 0; i < n; i++)
                result.Add(new IBBatchViewDAO(Module1.BatchDAO_GetView(_nativeDAO, i)));
            GC.KeepAlive(this);
            return result;
        }
    }
}
