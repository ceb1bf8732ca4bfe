/*
 * Shared enums and delegate types for the application, spread over several namespaces, one of them
 * System.Windows.Forms. Several enums give two names to one value, so their TOTAL entries count
 * distinct values rather than names.
 */
using LanteVia.CustomConfiguration;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Material;
using IBRenderLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Windows.Forms;

namespace LanteVia
{
    public enum BATCHVIEW_TYPE
    {
        SAVEDVIEW = 0,
        PROBES,
        TOTAL,
    }

    public enum BATCHSTEP
    {
        BATCHSTEP_NONE = 0,

        /// <summary>
        /// BATCHSTEP_ENDING is 1 and BATCHSTEP_TOTAL is 2.
        /// </summary>
        BATCHSTEP_ENDING,

        BATCHSTEP_TOTAL
    }

    public enum MODE
    {
        MODE_GUI = 0,
        GUI = MODE_GUI,
        MODE_NONCONSOLE = MODE_GUI,
        /// <summary>
        /// MODE_GUI, GUI and MODE_NONCONSOLE are all 0; MODE_CONSOLE is 1, MODE_MULTIPROJECTCONSOLE
        /// is 2 and MODE_TOTAL is 3.
        /// </summary>
        MODE_CONSOLE = 1,
        MODE_MULTIPROJECTCONSOLE,
        MODE_TOTAL,
    }

    public enum EXPOSITION_TRACKBAR_MANIP
    {
        EXPOSITION_TRACKBAR_MANIP_NONE,
        EXPOSITION_TRACKBAR_MANIP_DRAG,
        EXPOSITION_TRACKBAR_MANIP_DOWN = EXPOSITION_TRACKBAR_MANIP_DRAG,
        /// <summary>
        /// DOWN takes DRAG's value of 1, so DROP continues from it at 2 and TOTAL is 3.
        /// </summary>
        EXPOSITION_TRACKBAR_MANIP_DROP,
        EXPOSITION_TRACKBAR_MANIP_TOTAL
    }
}
namespace LanteVia.Tools
{
    public enum RENDERMETHOD
    {
        /// <summary>
        /// INTERNAL is 0 and EXTERNAL is 1, so TOTAL is 2.
        /// </summary>
        INTERNAL = 0,
        EXTERNAL,
        TOTAL
    }
    public interface IDLSUserControlFunc
    {
        void SpecificTranslation();
    }

    internal delegate void RenderMethodDelegate();
}

namespace LanteVia.Vue.Main
{
    internal delegate void AppendTextLogDelegate(string text);
    internal delegate void DoBatchLOGdelegate(MultiLanguageTool multiLanguage, EngineWrapper.BaseDataRepresentation baseData, IBRenderLib.IBRepresentedData cleaRepresentedData);
}

namespace LanteVia.Vue.Material
{
    //Delegate
    public delegate void ParentCallBackDelegate();

    // Event
    public delegate void StateModification();

    public enum MatTreeViewType
    {
        LIBRARY = 0,
        MATERIAL,
        TOTAL
    }
    public delegate void GeneratePicDelegate();
}

namespace LanteVia.Vue.RenderingViews
{
    public enum VIEWFORM_TABID
    {
        VIEWFORM_TABID_RENDERING = 0,
        VIEWFORM_TABID_OPTION,
        VIEWFORM_TABID_TOTAL
    }
}

namespace System.Windows.Forms
{
    /// <summary>
    /// Declared inside the System.Windows.Forms namespace, so it is referenced there rather than
    /// under LanteVia.
    /// </summary>
    public enum TabStyle
    {
        None,      // provides backend support for deactivating the styles
        Default,
        VisualStudio,
        Rounded,
        Angled,
        Chrome,
        IE8,
        VS2010,
    }
}

namespace LanteVia.Tools.Vue.DataGridCells
{
    public delegate void CheckBoxClickedHandler(bool state);
}
