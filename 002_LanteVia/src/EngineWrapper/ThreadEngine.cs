/*
 * Defines enums for the exposure source and the tone-mapping technique, plus several delegate
 * types, four of them declared outside any namespace.
 */
using LanteVia.Tools;
using IBRenderLib;

namespace LanteVia.EngineWrapper
{
    public enum W_EXPOSITION_STATUS
    {
        VUE = 0,
        PROBE,
        STATIC,
        TOTAL
    }

    public enum W_TONEMAPPING_TECHNIC
    {
        NONE = 0,    // to use Vue tonemapping
        /// <summary>
        /// DEFAULT is an alias: LINEAR is 1 and the entries after it count on, so
        /// REINHARD_GLOBAL_MAXVISIBILITY_GAMMA and DEFAULT are both 3 and cannot be told apart as
        /// values.
        /// </summary>
        DEFAULT = REINHARD_GLOBAL_MAXVISIBILITY_GAMMA, // to use last time used
        LINEAR = 1,
        GAMMA,
        REINHARD_GLOBAL_MAXVISIBILITY_GAMMA,
        REINHARD_GLOBAL_MAXCONTRASTE_GAMMA,
        REINHARD_GLOBAL_MAXVISIBILITY,
        REINHARD_GLOBAL_MAXCONTRASTE,
        TOTAL

    }

    internal delegate void ThreadEngine(ref M_IBENGINE_STATUS engineStatus);
}

/// <summary>
/// These four delegates sit in the global namespace, so this InternalUpdateDelegate is a separate
/// type from the one in LanteVia.EngineWrapper.
/// </summary>
internal delegate void DoJobDelegate();
internal delegate void GenerateRenderingViewDelegate(int nbRealViews, int nbFormsView);
internal delegate void InfoDelegate();
internal delegate void InternalUpdateDelegate();
