/*
 * Wraps a native SkyLightParameter that is either borrowed or owned. The pointer constructor
 * borrows, leaving _requiredDelete false. The parameterless and string constructors allocate a
 * 192-byte block and construct it with defaults, marking it owned. Properties read and write the
 * native fields directly through the pointer, while GetAltitude and GetSkyString ask native code.
 * Dispose destructs and frees only an owned block.
 */
using System;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace IBRenderLib
{
    public unsafe class IBSkyLightParameter : IDisposable
    {
        public IBSkyLightParameter(SkyLightParameter* parent)
            : base()
        {
            // The pointer is stored as given, null included, and nothing checks it afterwards.
            _skyLightParameter = parent;
            _requiredDelete = false;
            _errorDetected = false;
        }

        /// <summary>
        /// Owns a new native block holding the engine's default sky.
        /// </summary>
        public IBSkyLightParameter()
            : this((SkyLightParameter*)Module1.AllocateRaw(192ul))
        {
            // The chained constructor has stored the raw block with _requiredDelete false. The
            // block is constructed in place here and only then marked as owned.
            Module1.SkyLightParameter_Construct(_skyLightParameter);
            _requiredDelete = true;
        }

        /// <summary>
        /// Reads a sky line (gensky/gendaylit); a line that cannot be read sets ErrorDetected().
        /// </summary>
        public IBSkyLightParameter(string skyDefinition)
            : this()
        {
            // Chains to the parameterless constructor, so parsing starts from the default sky. The
            // native call reports success as true, and the flag stores the opposite.
            _errorDetected = !Module1.SkyLightParameter_SetFromString(_skyLightParameter, skyDefinition);
        }

        private unsafe SkyLightParameter* _skyLightParameter;
        /// <summary>
        /// True only when this object allocated the block; borrowed pointers are never freed here.
        /// </summary>
        private bool _requiredDelete;
        /// <summary>
        /// Set only by the string constructor.
        /// </summary>
        private bool _errorDetected;

        /// <summary>
        /// Frees only owned memory. The pointer is cleared afterwards, so a second dispose does
        /// nothing.
        /// </summary>
        private void BP_ReleaseAllocatedMemory()
        {
            if (_requiredDelete)
            {
                SkyLightParameter* native = _skyLightParameter;
                if (native != null)
                {
                    Module1.SkyLightParameter_Destruct(native);
                    Module1.delete((void*)native, 192ul);
                    _skyLightParameter = null;
                }
            }
            GC.KeepAlive(this);
        }

        //Returns true if some of parameter is not coherent
        public bool ErrorDetected()
        {
            return (_errorDetected);
        }

        //Returns the associated native structure
        public SkyLightParameter* GetBase()
        {
            return (_skyLightParameter);
        }

        //Copy the given structure into the current one
        public void CopyBase(SkyLightParameter* toCopy)
        {
            // Copies from toCopy into this object's block; the destination comes first.
            Module1.SkyLightParameter_Copy(_skyLightParameter, toCopy);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// These accessors dereference the pointer directly, so they need a non-null block and must
        /// not run after an owned block is released.
        /// </summary>
        public int Month { get => _skyLightParameter->Month; set => _skyLightParameter->Month = value; }
        public int Day { get => _skyLightParameter->Day; set => _skyLightParameter->Day = value; }
        public int Hour { get => _skyLightParameter->Hour; set => _skyLightParameter->Hour = value; }
        public int Minute { get => _skyLightParameter->Minute; set => _skyLightParameter->Minute = value; }
        public float Latitude { get => _skyLightParameter->Latitude; set => _skyLightParameter->Latitude = value; }
        public float Longitude { get => _skyLightParameter->Longitude; set => _skyLightParameter->Longitude = value; }
        public int MeridianDegree { get => _skyLightParameter->MeridianDegree; set => _skyLightParameter->MeridianDegree = value; }
        public float DirectIrradiance { get => _skyLightParameter->DirectIrradiance; set => _skyLightParameter->DirectIrradiance = value; }
        public float DiffuseIrradiance { get => _skyLightParameter->DiffuseIrradiance; set => _skyLightParameter->DiffuseIrradiance = value; }
        /// <summary>
        /// Enum values cross by numeric cast in both directions.
        /// </summary>
        public M_RADIANCE_SKYTYPE SkyType { get => (M_RADIANCE_SKYTYPE)_skyLightParameter->SkyType; set => _skyLightParameter->SkyType = (RADIANCE_SKYTYPE)value; }
        public M_RADIANCE_WEATHER_CALC WeatherCalcType { get => (M_RADIANCE_WEATHER_CALC)_skyLightParameter->WeatherCalcType; set => _skyLightParameter->WeatherCalcType = (RADIANCE_WEATHER_CALC)value; }

        //Sun altitude in degrees
        public int GetAltitude()
        {
            // The value comes from the native call, computed from the current fields.
            int altitude = Module1.SkyLightParameter_GetAltitude(_skyLightParameter);
            GC.KeepAlive(this);
            return altitude;
        }

        public string GetSkyString()
        {
            string sky = Module1.SkyLightParameter_GetSkyString(_skyLightParameter);
            GC.KeepAlive(this);
            return sky;
        }

        protected virtual void Dispose(bool disposing)
        {
            // A false disposing releases nothing.
            if (disposing)
                BP_ReleaseAllocatedMemory();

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
