/*
 * Managed wrappers that hold raw pointers to native probe, view, indicator, rendering-limit and
 * manager objects and route every query or update through static Module1 calls. A wrapper is bound
 * to its native object either by its constructor or by a Set…Ptr/Set…Probe call, and that binding
 * must come before any getter runs. Vector getters refill and return one cached wrapper per field
 * instead of allocating a new one. IBProbeUtils and IBViewManager are lazily created singletons
 * that capture native manager pointers from Module1 when they are built. IBView.GetExpositionProbe
 * can create the shared probe manager on demand.
 */
using System;

namespace IBRenderLib
{
    /// <summary>
    /// Thin wrapper around a native Probe pointer; it never frees that pointer, and only its four
    /// cached vector wrappers are released by Dispose.
    /// </summary>
    public class IBProbe : IDisposable
    {
        /// <summary>
        /// Null until SetRealProbe or a derived SetExpositionProbe assigns it, so each getter
        /// passes whatever is stored here, null included, straight to Module1.
        /// </summary>
        protected unsafe Probe* _realProbe;
        /// <summary>
        /// Cached results, one per getter: each getter refills its field and returns that same
        /// instance, so every caller of a getter shares one object.
        /// </summary>
        protected readonly IBVec3 _scenePosition;
        protected readonly IBDVec3 _visibleEnergy;
        protected readonly IBDVec3 _receiveEnergy;
        protected readonly IBVec3 _probeRepresentationColor;

        /// <summary>
        /// Only creates the cached vector wrappers; no native probe is attached yet.
        /// </summary>
        public IBProbe()
        {
            _scenePosition = new IBVec3();
            _visibleEnergy = new IBDVec3();
            _receiveEnergy = new IBDVec3();
            _probeRepresentationColor = new IBVec3();
        }

        /// <summary>
        /// Only swaps the pointer; the cached vectors keep their contents until their getter runs
        /// again.
        /// </summary>
        public unsafe void SetRealProbe(Probe* realProbe)
        {
            _realProbe = realProbe;
        }

        public unsafe Probe* GetRealProbe()
        {
            return _realProbe;
        }

        public unsafe int GetFrameId()
        {
            // Typical getter pattern: call Module1 with the stored pointer, then
            // GC.KeepAlive(this) so this wrapper stays reachable until the native call has
            // returned.
            int result = Module1.GetFrameId(_realProbe);
            GC.KeepAlive(this);
            return result;
        }
        public unsafe IBVec3 GetProbeRepresentationColor()
        {
            // AssignPTR receives the pointer returned by the native call, and the cached
            // _probeRepresentationColor is handed back, so a second call acts on the object the
            // first caller already holds.
            _probeRepresentationColor.AssignPTR(Module1.GetProbeRepresentationColor(_realProbe));
            GC.KeepAlive(this);
            return _probeRepresentationColor;
        }
        public unsafe IBVec3 GetScenePosition()
        {
            _scenePosition.AssignPTR(Module1.GetScenePosition(_realProbe));
            GC.KeepAlive(this);
            return _scenePosition;
        }

        public unsafe IBDVec3 GetAccumulateVisibleEnergy()
        {
            _visibleEnergy.AssignPTR(Module1.GetAccumulateVisibleEnergy(_realProbe));
            GC.KeepAlive(this);
            return _visibleEnergy;
        }
        public unsafe IBDVec3 GetAccumulateReceiveEnergy()
        {
            _receiveEnergy.AssignPTR(Module1.GetAccumulateReceiveEnergy(_realProbe));
            GC.KeepAlive(this);
            return _receiveEnergy;
        }
        public unsafe IBVec3 GetProbeColorPtr()
        {
            // Same native call and same cached field as GetProbeRepresentationColor, so both
            // methods return one shared instance.
            _probeRepresentationColor.AssignPTR(Module1.GetProbeRepresentationColor(_realProbe));
            GC.KeepAlive(this);
            return _probeRepresentationColor;
        }
        public unsafe float GetLuminance()
        {
            float result = Module1.GetLuminance(_realProbe);
            GC.KeepAlive(this);
            return result;
        }
        public unsafe float GetLuminanceStability()
        {
            float result = Module1.GetLuminanceStability(_realProbe);
            GC.KeepAlive(this);
            return result;
        }
        public unsafe float GetIlluminance()
        {
            float result = Module1.GetIlluminance(_realProbe);
            GC.KeepAlive(this);
            return result;
        }
        public unsafe float GetIlluminanceStability()
        {
            float result = Module1.GetIlluminanceStability(_realProbe);
            GC.KeepAlive(this);
            return result;
        }
        public unsafe float GetStability()
        {
            float result = Module1.GetStability(_realProbe);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsBlinking()
        {
            bool result = Module1.IsBlinking(_realProbe);
            GC.KeepAlive(this);
            return result;
        }
        public unsafe bool IsVisible()
        {
            bool result = Module1.IsVisible(_realProbe);
            GC.KeepAlive(this);
            return result;
        }

        public void OnIdle()
        {
        }

        /// <summary>
        /// With disposing false nothing happens, because only managed wrappers are released here
        /// and the native probe is not owned.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested try/finally blocks make each later Dispose run even if an earlier one
                // throws; the order is representation color, receive energy, visible energy, scene
                // position.
                try
                {
                    ((IDisposable)_probeRepresentationColor).Dispose();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)_receiveEnergy).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)_visibleEnergy).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)_scenePosition).Dispose();
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the GC not to run a finalizer for this object, since Dispose(true) has already
            // done the cleanup.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Probe wrapper for a native ExpositionProbe; it adds max-output and arbitrary-max-energy
    /// access and keeps the base Probe pointer aimed at the same native object.
    /// </summary>
    public class IBExpositionProbe : IBProbe
    {
        /// <summary>
        /// Stays null when only the base SetRealProbe is used, in which case every
        /// exposition-specific getter here passes null to Module1.
        /// </summary>
        private unsafe ExpositionProbe* _expositionRealProbe = null;
        private readonly IBVec3 _maxOutputColor;
        private readonly IBVec3 _maxOutputUtils;
        /// <summary>
        /// Gates the native deletes in CleanMembers; the shown code initializes it to false and
        /// assigns it nowhere else.
        /// </summary>
        private bool _haveToClean = false;

        public IBExpositionProbe()
        {
            _maxOutputColor = new IBVec3();
            _maxOutputUtils = new IBVec3();
        }

        /// <summary>
        /// When _haveToClean is true, it passes each cached vector's pointer to Module1.delete with
        /// a per-type size: 12 for the IBVec3 fields and 24 for the IBDVec3 fields.
        /// </summary>
        private unsafe void CleanMembers()
        {
            if (this._haveToClean)
            {
                Module1.delete(_scenePosition.GetPtr(), 12uL);
                Module1.delete(_visibleEnergy.GetPtr(), 24uL);
                Module1.delete(_receiveEnergy.GetPtr(), 24uL);
                Module1.delete(_maxOutputColor.GetPtr(), 12uL);
                Module1.delete(_maxOutputUtils.GetPtr(), 12uL);
            }

            GC.KeepAlive(this);
        }

        public void SetAccumulateVisibleEnergy(IBVec3 arg)
        {
            // Copies component by component into the cached _visibleEnergy wrapper, the same
            // instance GetAccumulateVisibleEnergy returns; that getter runs AssignPTR on it again
            // on its next call.
            double value = arg.x;
            this._visibleEnergy.x = value;
            double value2 = arg.y;
            this._visibleEnergy.y = value2;
            double value3 = arg.z;
            this._visibleEnergy.z = value3;
            GC.KeepAlive(this);
        }

        public void SetAccumulateReceiveEnergy(IBVec3 arg)
        {
            // Same component copy as SetAccumulateVisibleEnergy, but into the cached
            // _receiveEnergy wrapper.
            double value = arg.x;
            this._receiveEnergy.x = value;
            double value2 = arg.y;
            this._receiveEnergy.y = value2;
            double value3 = arg.z;
            this._receiveEnergy.z = value3;
            GC.KeepAlive(this);
        }

        public unsafe IBVec3 GetMaxOutputColor()
        {
            // Uses _expositionRealProbe, not the base _realProbe, so this getter depends on
            // SetExpositionProbe having been called.
            _maxOutputColor.AssignPTR(Module1.GetMaxOutputColor(_expositionRealProbe));
            GC.KeepAlive(this);
            return _maxOutputColor;
        }

        public unsafe IBVec3 GetMaxOutputUtils()
        {
            _maxOutputUtils.AssignPTR(Module1.GetMaxOutputUtils(_expositionRealProbe));
            GC.KeepAlive(this);
            return _maxOutputUtils;
        }

        /// <summary>
        /// The value is forwarded unchanged; any range check is left to the native side.
        /// </summary>
        public unsafe void SetArbitraryMaxEnergy(float value)
        {
            Module1.SetArbitraryMaxEnergy(_expositionRealProbe, value);
            GC.KeepAlive(this);
        }

        public unsafe float GetArbitraryMaxEnergy()
        {
            float result = Module1.GetArbitraryMaxEnergy(_expositionRealProbe);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Returns the raw pointer so that another wrapper can be pointed at the same native
        /// object, as IBView.GetExpositionProbe does.
        /// </summary>
        public unsafe ExpositionProbe* GetExpositionProbe() { return _expositionRealProbe; }

        //Highest energy seen by the probe, as a luminance (cd/m²) or an illuminance (lux)
        public unsafe float GetMaxValueAsLuminance()
        {
            float result = Module1.ExpositionProbe_GetMaxValueAsLuminance(_expositionRealProbe);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe float GetMaxValueAsIlluminance()
        {
            float result = Module1.ExpositionProbe_GetMaxValueAsIlluminance(_expositionRealProbe);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetExpositionProbe(ExpositionProbe* realProbe)
        {
            // Both pointers are set together, so the inherited Probe getters and the exposition
            // getters all read the same native object.
            _expositionRealProbe = realProbe;
            _realProbe = (Probe*)realProbe;
        }

        /// <summary>
        /// The cleanup order is native deletes first, then the base vector wrappers, then the two
        /// max-output wrappers; each step is wrapped so that later steps still run if one throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CleanMembers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)_maxOutputUtils).Dispose();
                        }
                        finally
                        {
                            ((IDisposable)_maxOutputColor).Dispose();
                        }
                    }
                }
            }
            else
            {
                // The base class does nothing when disposing is false, so this branch has no
                // effect.
                base.Dispose(false);
            }
        }
    }

    public partial class IBProbeUtils
    {
        /// <summary>
        /// Captured once, from Module1.VIEWMGR, when the singleton is built; later reassignments of
        /// VIEWMGR, such as the one IBView.GetExpositionProbe makes when it is null, are not
        /// reflected in an instance that already exists.
        /// </summary>
        private unsafe ProbeManager* _probeManager;

        /// <summary>
        /// Lazily filled by GetInstance and kept for the rest of the process.
        /// </summary>
        private static IBProbeUtils _instance = null;

        private unsafe IBProbeUtils()
        {
            _probeManager = Module1.VIEWMGR;
        }

        /// <summary>
        /// Builds an instance without setting _probeManager, so its pointer keeps the default null.
        /// </summary>
        private IBProbeUtils(IBProbeUtils arg)
        {
        }

        /// <summary>
        /// On the first call it builds the instance and stores it; every later call returns that
        /// same stored object. No lock is taken here.
        /// </summary>
        public static IBProbeUtils GetInstance()
        {
            var instance = _instance != null
                ? _instance
                : new IBProbeUtils();
            _instance = instance;
            return _instance;
        }

        public unsafe int NB_PROBE_TO_HARVEST()
        {
            int result = Module1.NB_PROBE_TO_HARVEST(_probeManager);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IBN_PROBE()
        {
            bool result = Module1.IBN_PROBE(_probeManager);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Only the native pointer reaches the caller's probe, through SetRealProbe; its cached
        /// vector wrappers are refilled only when its own getters run.
        /// </summary>
        public unsafe void GET_PROBE(int index, ref IBProbe probe)
        {
            IBProbe iBProbe = null;

            // The temporary wrapper exists only to carry the native pointer and is disposed on
            // both the success path and the exception path.
            var iBProbeTmp = new IBProbe();
            iBProbeTmp.SetRealProbe(Module1.GET_PROBE(_probeManager, index));
            try
            {
                iBProbe = iBProbeTmp;
                // A null probe throws NullReferenceException here; the catch below disposes the
                // temporary wrapper and rethrows.
                probe.SetRealProbe(iBProbe.GetRealProbe());
                if (iBProbeTmp != null) ((IDisposable)iBProbeTmp).Dispose();
            }
            catch
            {
                if (iBProbeTmp != null) ((IDisposable)iBProbeTmp).Dispose();
                throw;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same native count as NB_PROBE_TO_HARVEST, exposed as a property.
        /// </summary>
        public unsafe int NbProbeToProcess
        {
            get
            {
                int result = Module1.NB_PROBE_TO_HARVEST(_probeManager);
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Reads and writes a static value on Module1 directly, not through _probeManager, so it
        /// applies to every probe manager at once.
        /// </summary>
        public float ProbeSize
        {
            set
            {
                Module1.ProbeSize = value;
            }
            get { return (float)Module1.ProbeSize; }
        }
        public unsafe M_PROBE_GENERATION_GRID ProbeGridType
        {
            get
            {
                // The managed and native grid enums are cast into each other by numeric value, so
                // both must keep the same numbering for this getter and the setter to round-trip.
                M_PROBE_GENERATION_GRID result = (M_PROBE_GENERATION_GRID)Module1.GetProbeGridType(_probeManager);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.SetProbeGridType(_probeManager, (PROBE_GENERATION_GRID)value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class IBTLConstante
    {
    }

    /// <summary>
    /// Holds a native RenderingLimit pointer that it never frees; instances are built by IBView
    /// from the view's pointer.
    /// </summary>
    public class IBRenderingLimit
    {
        private unsafe RenderingLimit* _renderingLimit;

        public unsafe IBRenderingLimit(RenderingLimit* renderingLimit)
        {
            this._renderingLimit = renderingLimit;
        }

        public unsafe float GetReinhardExpositionFactor()
        {
            float result = Module1.RenderingLimit_GetReinhardExpositionFactor(_renderingLimit);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Holds a native Indicator pointer that it never frees; each public getter is a one-line call
    /// into Get with a fixed INDICATOR_TYPE.
    /// </summary>
    public class IBIndicator
    {
        private unsafe Indicator* _indicator;

        public unsafe IBIndicator(Indicator* indic)
        {
            this._indicator = indic;
        }

        /// <summary>
        /// Single native entry point for all indicators; the type argument selects which value
        /// Module1 returns.
        /// </summary>
        private unsafe float Get(INDICATOR_TYPE type)
        {
            float result = Module1.Indicator_Get(_indicator, type);
            GC.KeepAlive(this);
            return result;
        }

        public float GetDGP() { return Get(INDICATOR_TYPE.DGP); }
        public float GetDGI() { return Get(INDICATOR_TYPE.DGI); }
        public float GetUGR() { return Get(INDICATOR_TYPE.UGR); }
        public float GetDGR() { return Get(INDICATOR_TYPE.DGR); }
        public float GetVCP() { return Get(INDICATOR_TYPE.VCP); }
        public float GetCGI() { return Get(INDICATOR_TYPE.CGI); }
        public float GetUGP() { return Get(INDICATOR_TYPE.UGP); }
        public float GetLVeil() { return Get(INDICATOR_TYPE.LVEIL); }

        public unsafe double GetComputationConfidence()
        {
            double result = Module1.Indicator_GetComputationConfidence(_indicator);
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// Wrapper around a native View pointer that also builds rendering-limit and indicator wrappers
    /// from it; camera calls go through Module1.BaseCameraGetPTR or CameraGetPTR on that view.
    /// </summary>
    public class IBView : IDisposable
    {
        private unsafe View* _nativeView;
        private IBRenderingLimit _renderLimit;
        private IBIndicator _indicator;

        /// <summary>
        /// Builds both sub-wrappers at once from the given view, so they point at that view's own
        /// limit and indicator.
        /// </summary>
        public unsafe IBView(View* value)
        {
            _nativeView = value;
            _renderLimit = new IBRenderingLimit(Module1.GetRenderingLimit(value));
            _indicator = new IBIndicator(Module1.GetIndicator(value));
        }

        /// <summary>
        /// Leaves _nativeView null and _indicator at its default null, so until SetNativePtr runs,
        /// each native call receives a null view and GetIndicator hands back null.
        /// </summary>
        public unsafe IBView()
        {
            _nativeView = null;
            _renderLimit = null;
        }

        /// <summary>
        /// Only drops the references to the sub-wrappers; no native memory is released, since
        /// neither wrapper frees its pointer.
        /// </summary>
        private void CleanMembers()
        {
            if (_renderLimit != null)
            {
                this._renderLimit = null;
            }
            if (this._indicator != null)
            {
                this._indicator = null;
            }
        }

        /// <summary>
        /// Rebinding replaces both sub-wrappers with new ones, so wrappers handed out earlier
        /// through GetRenderingLimit or GetIndicator still refer to the old view's objects.
        /// </summary>
        public unsafe void SetNativePtr(View* ptr)
        {
            this._nativeView = ptr;
            this._renderLimit = new IBRenderingLimit(Module1.GetRenderingLimit(ptr));
            this._indicator = new IBIndicator(Module1.GetIndicator(this._nativeView));
            GC.KeepAlive(this);
        }

        public unsafe View* GetNativePtr()
        {
            return this._nativeView;
        }

        public unsafe int GetId()
        {
            int result = Module1.ViewGetId(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe IntPtr GetWindowHandle()
        {
            // The native window pointer is converted to IntPtr by a plain pointer cast.
            IntPtr result = (IntPtr)Module1.ViewGetWindowWPtr(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe M_RENDERING_GOAL GetRenderingGoal()
        {
            M_RENDERING_GOAL result = (M_RENDERING_GOAL)Module1.View_GetRenderingGoal(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int GetToneMapping()
        {
            // The native tone-mapping value is converted with an (int) cast instead of being
            // mapped to a managed enum.
            int result = (int)Module1.View_GetToneMapping(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        //Name of the saved view this view shows ("" if none)
        public unsafe string GetDefaultViewName()
        {
            string result = Module1.View_GetDefaultViewName(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetUIViewName(string name)
        {
            Module1.View_SetUIViewName(this._nativeView, name);
            GC.KeepAlive(this);
        }

        public unsafe void UpdateCameraFovX(float value)
        {
            Module1.View_UpdateCameraFovX(this._nativeView, value);
            GC.KeepAlive(this);
        }

        public unsafe void UpdateCameraFovY(float value)
        {
            Module1.View_UpdateCameraFovY(this._nativeView, value);
            GC.KeepAlive(this);
        }

        public unsafe float GetMovementStep()
        {
            // Movement step is read from the base-camera pointer, while GetCompassDirection below
            // uses CameraGetPTR.
            float result = Module1.GetMovementStep(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetMovementStep(float value)
        {
            Module1.SetMovementStep(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe float GetCompassDirection()
        {
            float result = Module1.GetCompassDirection(Module1.CameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void UpdateFromCompassDirection(float direction)
        {
            Module1.UpdateFromCompassDirection(this._nativeView, direction);
            GC.KeepAlive(this);
        }

        public unsafe void GetCameraPosition(ref IBVec3 toUpdate)
        {
            // Only the object passed in is updated, through AssignPTR; the ref variable itself is
            // never reassigned, so toUpdate must not be null.
            toUpdate.AssignPTR(Module1.GetCameraPosition(Module1.BaseCameraGetPTR(this._nativeView)));
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraPosition(float x, float y, float z)
        {
            Module1.SetCameraPosition(Module1.BaseCameraGetPTR(this._nativeView), x, y, z);
            GC.KeepAlive(this);
        }

        public unsafe void GetCameraUp(ref IBVec3 toUpdate)
        {
            toUpdate.AssignPTR(Module1.GetCameraUp(Module1.BaseCameraGetPTR(this._nativeView)));
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraUp(float x, float y, float z)
        {
            Module1.SetCameraUp(Module1.BaseCameraGetPTR(this._nativeView), x, y, z);
            GC.KeepAlive(this);
        }

        public unsafe void GetCameraTarget(ref IBVec3 toUpdate)
        {
            toUpdate.AssignPTR(Module1.GetCameraTarget(Module1.BaseCameraGetPTR(this._nativeView)));
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraTarget(float x, float y, float z)
        {
            Module1.SetCameraTarget(Module1.BaseCameraGetPTR(this._nativeView), x, y, z);
            GC.KeepAlive(this);
        }

        public unsafe float GetCameraFovX()
        {
            float result = Module1.GetCameraFovX(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetCameraFovX(float value)
        {
            Module1.SetCameraFovX(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraFovXKeepRatio(float value)
        {
            Module1.SetCameraFovXKeepRatio(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe float GetCameraFovY()
        {
            float result = Module1.GetCameraFovY(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetCameraFovY(float value)
        {
            Module1.SetCameraFovY(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe void SetCameraFovYKeepRatio(float value)
        {
            Module1.SetCameraFovYKeepRatio(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe float GetCameraOrthoFovX()
        {
            float result = Module1.GetCameraOrthoFovX(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetCameraOrthoFovX(float value)
        {
            Module1.SetCameraOrthoFovX(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe float GetCameraOrthoFovY()
        {
            float result = Module1.GetCameraOrthoFovY(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetCameraOrthoFovY(float value)
        {
            Module1.SetCameraOrthoFovY(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe float GetCameraZNear()
        {
            float result = Module1.GetCameraZNear(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetCameraZNear(float value)
        {
            Module1.SetCameraZNear(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe float GetCameraZFar()
        {
            float result = Module1.GetCameraZFar(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetCameraZFar(float value)
        {
            Module1.SetCameraZFar(Module1.BaseCameraGetPTR(this._nativeView), value);
            GC.KeepAlive(this);
        }

        public unsafe bool IsRendering()
        {
            bool result = Module1.ViewIsRendering(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe M_CAMERA_TYPE GetCameraType()
        {
            M_CAMERA_TYPE result = (M_CAMERA_TYPE)Module1.GetCameraType(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool UndoCameraMoveAvailable()
        {
            // Undo and redo availability are queried on the base-camera pointer of this view.
            bool result = Module1.CanUndo(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool RedoCameraMoveAvailable()
        {
            bool result = Module1.CanRedo(Module1.BaseCameraGetPTR(this._nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe M_EXPOSITION_STATUS GetExpositionStatus()
        {
            // Reads the native exposition mode and casts it by numeric value to the managed status
            // enum; the setter below casts back the same way.
            M_EXPOSITION_STATUS result = (M_EXPOSITION_STATUS)Module1.GetExpositionMode(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetExpositionStatis(M_EXPOSITION_STATUS value)
        {
            Module1.SetExpositionMode(this._nativeView, (EXPOSITION_STATUS)value);
            GC.KeepAlive(this);
        }

        public unsafe M_RENDERTYPE GetRenderType()
        {
            M_RENDERTYPE result = (M_RENDERTYPE)Module1.GetRenderType(this._nativeView);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Lazily creates the shared native ProbeManager, counts one more user, then points the
        /// caller's robeRepresentation at this view's native exposition probe.
        /// </summary>
        public unsafe void GetExpositionProbe(ref IBExpositionProbe robeRepresentation)
        {
            IBExpositionProbe iBExpositionProbe = null;

            ProbeManager* probeManager;
            if (Module1.VIEWMGR == null)
            {
                // Allocates 144 raw bytes for the manager and then runs ProbeManagerCtor in that
                // memory.
                ProbeManager* ptr = (ProbeManager*)Module1.AllocateRaw(144uL);
                try
                {
                    if (ptr != null)
                    {
                        probeManager = Module1.ProbeManagerCtor(ptr);
                    }
                    else
                    {
                        // If the allocation returned null, VIEWMGR is set to null and the lookup
                        // below is called with a null manager.
                        probeManager = null;
                    }
                }
                catch
                {
                    // If the constructor throws, the raw block is freed and the exception
                    // rethrown, leaving VIEWMGR still null.
                    Module1.delete(ptr, 144uL);

                    throw;
                }
                Module1.VIEWMGR = probeManager;
            }
            // Incremented on every call, whether the manager was just created or already existed.
            Module1.ProbeManagerUseCount++;

            var iBExpositionProbeTmp = new IBExpositionProbe();
            // Same temporary-wrapper pattern as IBProbeUtils.GET_PROBE: only the native pointer is
            // passed on, through SetExpositionProbe, and then the temporary wrapper is disposed.
            iBExpositionProbeTmp.SetExpositionProbe(Module1.GetExpositionProbe(Module1.VIEWMGR, _nativeView));
            try
            {
                iBExpositionProbe = iBExpositionProbeTmp;
                robeRepresentation.SetExpositionProbe(iBExpositionProbe.GetExpositionProbe());
                // Disposing the temporary wrapper runs its CleanMembers and releases its own
                // vector wrappers; the caller's object keeps only the native pointer.
                if (iBExpositionProbeTmp != null) ((IDisposable)iBExpositionProbeTmp).Dispose();
            }
            catch
            {
                if (iBExpositionProbeTmp != null) ((IDisposable)iBExpositionProbeTmp).Dispose();
                throw;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hands out the shared wrapper built by the constructor or SetNativePtr, or null after the
        /// default constructor or Dispose.
        /// </summary>
        public void GetRenderingLimit(ref IBRenderingLimit renderLimit)
        {
            renderLimit = this._renderLimit;
        }

        public void GetIndicator(ref IBIndicator indicator)
        {
            indicator = this._indicator;
        }

        public unsafe void SetExportType(M_EXPORT_TYPE exportType)
        {
            Module1.SetExportType(_nativeView, (EXPORT_TYPE)exportType);
            GC.KeepAlive(this);
        }

        public unsafe M_EXPORT_TYPE GetExportType()
        {
            M_EXPORT_TYPE result = (M_EXPORT_TYPE)Module1.GetExportType(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetExportImageType(M_IMAGE_FILETYPE exportImageType)
        {
            Module1.SetExportImageType(_nativeView, (IMAGE_FILETYPE)exportImageType);
            GC.KeepAlive(this);
        }

        public unsafe M_IMAGE_FILETYPE GetExportedImageType()
        {
            M_IMAGE_FILETYPE result = (M_IMAGE_FILETYPE)Module1.GetExportedImageType(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsProbeVisible()
        {
            bool result = Module1.IsProbeVisible(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsDenoizerRunning()
        {
            bool result = Module1.IsDenoizerRunning(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int GetFrameId()
        {
            int result = Module1.GetFrameId(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe float GetStability()
        {
            float result = Module1.GetStability(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsRenderingAsRestart()
        {
            bool result = Module1.IsRenderingAsRestart(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsViewHasChanged()
        {
            bool result = Module1.IsViewHasChanged(_nativeView);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int GetRenderingTime()
        {
            // The timer is read through GetRenderTimer for this view, and its value is narrowed
            // with an (int) cast.
            int result = (int)Module1.GetRenderTime(Module1.GetRenderTimer(_nativeView));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsIndicatorComputed()
        {
            bool result = Module1.GetIndicatorIsComputed(_nativeView);
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Managed references only; the native View is not owned and is never freed here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanMembers();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class IBViewManager
    {
        /// <summary>
        /// Both pointers are read from Module1 once, when the singleton is constructed.
        /// </summary>
        private unsafe ViewManager* _viewMgr;
        private unsafe TechnicManager* _techManager;

        private static IBViewManager _instance = null;

        /// <summary>
        /// Lazy singleton with the same check-then-store logic as IBProbeUtils.GetInstance, and no
        /// locking.
        /// </summary>
        public static IBViewManager GetInstance()
        {
            var instance = _instance != null
                ? _instance
                : new IBViewManager();
            _instance = instance;
            return _instance;
        }

        private unsafe IBViewManager()
        {
            _viewMgr = Module1.VIEW_MANAGER;
            _techManager = Module1.TECHNIC_MANAGER;
        }

        /// <summary>
        /// Builds an instance whose _viewMgr and _techManager stay null.
        /// </summary>
        public IBViewManager(IBViewManager arg)
        {
        }

        public unsafe int GetNbView()
        {
            int result = Module1.GetNbView(this._viewMgr);
            GC.KeepAlive(this);
            return result;
        }

        public void AddView()
        {
        }

        public void RemoveIndexedView(int index)
        {
        }

        public unsafe void GetIndexedView(int index, ref IBView toUpdate)
        {
            Module1.GetNbView(this._viewMgr);
            // The index goes straight to the native view list; no bounds check is done on the
            // managed side.
            View* indexedView = Module1.GetIndexedView(this._viewMgr, index);
            toUpdate.SetNativePtr(indexedView);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Looks the view up by id instead of by position, then rebinds toUpdate, which rebuilds
        /// its rendering-limit and indicator wrappers.
        /// </summary>
        public unsafe void GetView(int id, ref IBView toUpdate)
        {
            toUpdate.SetNativePtr(Module1.GetView(_viewMgr, id));
            GC.KeepAlive(this);
        }

        public int GetWindowsHeight()
        {
            return 0;
        }

        public void SetWindowsHeight(int value)
        {
        }

        public int GetWindowsWidth()
        {
            return 0;
        }

        public void SetWindowsWidth(int value)
        {
        }

        public int GetWindowsBytesPerPixel()
        {
            return 0;
        }

        public void SetWindowsBytesPerPixel(int value)
        {
        }

        public unsafe M_FAST_RENDERING_TYPE GetFastRenderingType()
        {
            // Fast-rendering and denoizing settings are read from the technic manager through
            // TechnicManagerGetPTR, not from a view.
            M_FAST_RENDERING_TYPE result = (M_FAST_RENDERING_TYPE)Module1.GetFastRenderingType(Module1.TechnicManagerGetPTR(this._techManager));
            GC.KeepAlive(this);
            return result;
        }

        public unsafe M_DENOIZING_TYPE GetDenoizingType()
        {
            M_DENOIZING_TYPE result = (M_DENOIZING_TYPE)Module1.GetDenoizingType(Module1.TechnicManagerGetPTR(this._techManager));
            GC.KeepAlive(this);
            return result;
        }
    }
}
