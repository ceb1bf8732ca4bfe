/*
 * Owns a 248-byte native export batch block together with a managed fisheye resolution vector.
 * Most properties go through State, which asks Module1 for a view of the native block on every
 * access, so the values live with the native data. The forced fisheye resolution lives only in the
 * managed IBIVec2. IBExternalInput.PushExportBatch copies it into the native state just before
 * sending. Dispose destructs and frees the native block, then disposes the vector even when that
 * release throws.
 */
using System.Runtime.ExceptionServices;
using System;
using System.Collections.Generic;
using System.Security;

namespace IBRenderLib
{
    public unsafe class IBExportBatchData : IDisposable
    {

        /// <summary>
        /// If construction throws, the finally block frees the raw block, and the vector is never
        /// created. A null allocation leaves _nativeData null, and every property access then
        /// passes null to ExportBatchData_Data.
        /// </summary>
        public IBExportBatchData()
        {
            ExportBatchData* memory = (ExportBatchData*)Module1.AllocateRaw(248ul);
            bool constructed = false;
            ExportBatchData* native = null;
            try
            {
                if (memory != null)
                    native = Module1.ExportBatchData_Construct(memory);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete((void*)memory, 248ul);
            }
            _nativeData = native;
            _fisheyeCamResolution = new IBIVec2();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Null after EBD_ReleaseAllocatedMemory.
        /// </summary>
        private unsafe ExportBatchData* _nativeData;

        /// <summary>
        /// One instance for the object's lifetime. SetForcedFishEyeCameraResolution changes it in
        /// place, Dispose disposes it, and readers only ever get copies.
        /// </summary>
        private readonly IBIVec2 _fisheyeCamResolution;

        private void EBD_ReleaseAllocatedMemory()
        {

            // Destructs, then frees with the same 248-byte size used for allocation. The pointer
            // is cleared afterwards, so a later call does nothing.
            ExportBatchData* native = _nativeData;
            if (native != null)
            {
                // Clearing the field before destructing means that, if Destruct throws, a later
                // call finds null and does not destruct the block a second time.
                _nativeData = null;
                Module1.ExportBatchData_Destruct(native);
                Module1.delete((void*)native, 248ul);

            }

            GC.KeepAlive(this);
        }

        public ExportBatchData* GetNativeData()
        {
            return _nativeData;
        }

        /// <summary>
        /// Overwrites the caller's reference with a fresh copy, so passing null in is fine. The
        /// caller owns that copy and can change or dispose it without affecting the stored
        /// resolution; PushExportBatch disposes its copy.
        /// </summary>
        public void GetForcedFishEyeCameraResolution(ref IBIVec2 temporary)
        {
            var copy = new IBIVec2(_fisheyeCamResolution);
            temporary = copy;
        }

        /// <summary>
        /// No range check; for example (1024, 768) is stored as x = 1024, y = 768 and only reaches
        /// the native data when PushExportBatch copies it.
        /// </summary>
        public void SetForcedFishEyeCameraResolution(int x, int y)
        {
            _fisheyeCamResolution.x = x;
            _fisheyeCamResolution.y = y;
            GC.KeepAlive(this);
        }

        // The values below are kept by the engine with the native data.
        private ExportBatchDataState State => Module1.ExportBatchData_Data(_nativeData);

        /// <summary>
        /// Each accessor fetches State again. The enum-typed properties below go through int casts,
        /// so the M_ values must match the native numbers.
        /// </summary>
        public string Path { get => State.Path; set => State.Path = value; }
        public int MinimumSamplePerPixel { get => State.MinimumSamplePerPixel; set => State.MinimumSamplePerPixel = value; }
        public float MinimumStabilityPerPixel { get => State.MinimumStabilityPerPixel; set => State.MinimumStabilityPerPixel = value; }
        public M_INDICATOR_TYPE ComputedIndicatorStabilityOf { get => (M_INDICATOR_TYPE)State.ComputedIndicatorStabilityOf; set => State.ComputedIndicatorStabilityOf = (int)value; }
        public float ComputedIndicatorMinimumStability { get => State.ComputedIndicatorMinimumStability; set => State.ComputedIndicatorMinimumStability = value; }
        public bool ForceFishEye { get => State.ForceFishEye; set => State.ForceFishEye = value; }
        public bool SimplifiedDGP { get => State.SimplifiedDGP; set => State.SimplifiedDGP = value; }
        public string PaletteFilePath { get => State.PaletteFilePath; set => State.PaletteFilePath = value; }
        public M_PERIOD_TYPE PeriodType { get => (M_PERIOD_TYPE)State.PeriodType; set => State.PeriodType = (int)value; }
        public string MeteoFileName { get => State.MeteoFileName; set => State.MeteoFileName = value; }
        public int PeriodStartMonth { get => State.PeriodStartMonth; set => State.PeriodStartMonth = value; }
        public int PeriodStartDay { get => State.PeriodStartDay; set => State.PeriodStartDay = value; }
        public int PeriodStartHour { get => State.PeriodStartHour; set => State.PeriodStartHour = value; }
        public int PeriodStartMinute { get => State.PeriodStartMinute; set => State.PeriodStartMinute = value; }
        public int PeriodEndMonth { get => State.PeriodEndMonth; set => State.PeriodEndMonth = value; }
        public int PeriodEndDay { get => State.PeriodEndDay; set => State.PeriodEndDay = value; }
        public int PeriodEndHour { get => State.PeriodEndHour; set => State.PeriodEndHour = value; }
        public int PeriodEndMinute { get => State.PeriodEndMinute; set => State.PeriodEndMinute = value; }
        public List<string> SkyLighVector { get => State.SkyLighVector; set => State.SkyLighVector = value; }
        public List<Tuple<string, List<int>>> ViewAndRenderingGoalMap { get => State.ViewAndRenderingGoalMap; set => State.ViewAndRenderingGoalMap = value; }
        public M_BATCHCOMPUTEPALETTE PaletteUsed { get => (M_BATCHCOMPUTEPALETTE)State.PaletteUsed; set => State.PaletteUsed = (int)value; }

        public IBBatchProbeComputeGroupDAO BatchProbeGroup
        {
            get
            {
                // Every read builds a new IBBatchProbeComputeGroupDAO with its own 216-byte native
                // block. That block has no link to this object's data, and the caller must dispose
                // each one.
                return new IBBatchProbeComputeGroupDAO();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The try/finally disposes the fisheye vector even when destructing or freeing the
                // native block throws.
                try
                {
                    EBD_ReleaseAllocatedMemory();
                }
                finally
                {
                    _fisheyeCamResolution.Dispose();
                }
            }

        }

        /*
		   This code added to correctly implement the disposable pattern.
		*/
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
