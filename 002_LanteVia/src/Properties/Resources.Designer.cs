namespace LanteVia.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanteVia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddCamera {
            get {
                object obj = ResourceManager.GetObject("AddCamera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Analysis {
            get {
                object obj = ResourceManager.GetObject("Analysis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap books {
            get {
                object obj = ResourceManager.GetObject("books", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Cancel {
            get {
                object obj = ResourceManager.GetObject("Cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Clear {
            get {
                object obj = ResourceManager.GetObject("Clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap collapse {
            get {
                object obj = ResourceManager.GetObject("collapse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Compass {
            get {
                object obj = ResourceManager.GetObject("Compass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UserConfiguration.xml.
        /// </summary>
        internal static string CONFIG_ADVANCEUSERCONFIGURATION {
            get {
                return ResourceManager.GetString("CONFIG_ADVANCEUSERCONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to <Configurations>
        ///  <Misc CameraMoveStep="0.1" CameraZNear="0.1" CameraZFar="350" FisheyeType="0" FisheyeWidth="2" FisheyeHeight="2" Exposition="0" FilesPath=".\" DefaultViewMode=".\GenSkyConfig.xml"></Misc>
        ///</Configurations>.
        /// </summary>
        internal static string CONFIG_ADVANCEUSERCONFIGURATION_DEFAULTFILENAME {
            get {
                return ResourceManager.GetString("CONFIG_ADVANCEUSERCONFIGURATION_DEFAULTFILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to denoize_technic.
        /// </summary>
        internal static string CONFIG_CPU_DENOIZE_TECHNIC {
            get {
                return ResourceManager.GetString("CONFIG_CPU_DENOIZE_TECHNIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to move_technic.
        /// </summary>
        internal static string CONFIG_CPU_MOVE_TECHNIC {
            get {
                return ResourceManager.GetString("CONFIG_CPU_MOVE_TECHNIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to dataFileDirectory.
        /// </summary>
        internal static string CONFIG_DATAFILE_DIRECTORY {
            get {
                return ResourceManager.GetString("CONFIG_DATAFILE_DIRECTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportDirectory.
        /// </summary>
        internal static string CONFIG_EXPORT_DIRECTORY {
            get {
                return ResourceManager.GetString("CONFIG_EXPORT_DIRECTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to language.
        /// </summary>
        internal static string CONFIG_LANGUAGE {
            get {
                return ResourceManager.GetString("CONFIG_LANGUAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to probeSize.
        /// </summary>
        internal static string CONFIG_PROBE_SIZE {
            get {
                return ResourceManager.GetString("CONFIG_PROBE_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to failSafeMode.
        /// </summary>
        internal static string CONFIG_SAFE_MODE {
            get {
                return ResourceManager.GetString("CONFIG_SAFE_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to weatherFilePath.
        /// </summary>
        internal static string CONFIG_WEATHERFILEPATH {
            get {
                return ResourceManager.GetString("CONFIG_WEATHERFILEPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to de-DE.
        /// </summary>
        internal static string CULTURE_DE {
            get {
                return ResourceManager.GetString("CULTURE_DE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to en-EN.
        /// </summary>
        internal static string CULTURE_EN {
            get {
                return ResourceManager.GetString("CULTURE_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to fr-FR.
        /// </summary>
        internal static string CULTURE_FR {
            get {
                return ResourceManager.GetString("CULTURE_FR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Denoize {
            get {
                object obj = ResourceManager.GetObject("Denoize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap disabled {
            get {
                object obj = ResourceManager.GetObject("disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dot {
            get {
                object obj = ResourceManager.GetObject("dot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap dots {
            get {
                object obj = ResourceManager.GetObject("dots", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap expand {
            get {
                object obj = ResourceManager.GetObject("expand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Export {
            get {
                object obj = ResourceManager.GetObject("Export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExpositionIcon {
            get {
                object obj = ResourceManager.GetObject("ExpositionIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fov {
            get {
                object obj = ResourceManager.GetObject("fov", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap hide {
            get {
                object obj = ResourceManager.GetObject("hide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap hide_others {
            get {
                object obj = ResourceManager.GetObject("hide_others", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap import {
            get {
                object obj = ResourceManager.GetObject("import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap invert {
            get {
                object obj = ResourceManager.GetObject("invert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap link {
            get {
                object obj = ResourceManager.GetObject("link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap logo_ralnotro_2017 {
            get {
                object obj = ResourceManager.GetObject("logo_ralnotro_2017", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap minus {
            get {
                object obj = ResourceManager.GetObject("minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap More {
            get {
                object obj = ResourceManager.GetObject("More", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to de-DE%
        ///en-EN%
        ///fr-FR
        ///.
        /// </summary>
        internal static string multilingual {
            get {
                return ResourceManager.GetString("multilingual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap New_File {
            get {
                object obj = ResourceManager.GetObject("New_File", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OpenFolder {
            get {
                object obj = ResourceManager.GetObject("OpenFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Palette {
            get {
                object obj = ResourceManager.GetObject("Palette", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pause {
            get {
                object obj = ResourceManager.GetObject("pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap play {
            get {
                object obj = ResourceManager.GetObject("play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Plus {
            get {
                object obj = ResourceManager.GetObject("Plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProbeIcon {
            get {
                object obj = ResourceManager.GetObject("ProbeIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProbeIcon1 {
            get {
                object obj = ResourceManager.GetObject("ProbeIcon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Process {
            get {
                object obj = ResourceManager.GetObject("Process", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RedCross {
            get {
                object obj = ResourceManager.GetObject("RedCross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Rendering {
            get {
                object obj = ResourceManager.GetObject("Rendering", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rewrite_text {
            get {
                object obj = ResourceManager.GetObject("rewrite_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SaveAs {
            get {
                object obj = ResourceManager.GetObject("SaveAs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SelectFile {
            get {
                object obj = ResourceManager.GetObject("SelectFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SelectFolder {
            get {
                object obj = ResourceManager.GetObject("SelectFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon soft_icon {
            get {
                object obj = ResourceManager.GetObject("soft_icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to jiejie.
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TargetCenter {
            get {
                object obj = ResourceManager.GetObject("TargetCenter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap theme {
            get {
                object obj = ResourceManager.GetObject("theme", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1m.
        /// </summary>
        internal static string TL_1Meter {
            get {
                return ResourceManager.GetString("TL_1Meter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About.
        /// </summary>
        internal static string TL_About {
            get {
                return ResourceManager.GetString("TL_About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About.
        /// </summary>
        internal static string TL_AboutForm {
            get {
                return ResourceManager.GetString("TL_AboutForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string holding the about page address.
        /// </summary>
        internal static string TL_AboutURL {
            get {
                return ResourceManager.GetString("TL_AboutURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Color.
        /// </summary>
        internal static string TL_Add_Color_Button {
            get {
                return ResourceManager.GetString("TL_Add_Color_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Material.
        /// </summary>
        internal static string TL_ADD_MATERIAL_BUTTON {
            get {
                return ResourceManager.GetString("TL_ADD_MATERIAL_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Material Library.
        /// </summary>
        internal static string TL_ADD_MATERIAL_LIB_BUTTON {
            get {
                return ResourceManager.GetString("TL_ADD_MATERIAL_LIB_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please name your new material.
        /// </summary>
        internal static string TL_ADD_MATERIAL_TEXT {
            get {
                return ResourceManager.GetString("TL_ADD_MATERIAL_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Material.
        /// </summary>
        internal static string TL_ADD_MATERIAL_TITLE {
            get {
                return ResourceManager.GetString("TL_ADD_MATERIAL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please name your new material library.
        /// </summary>
        internal static string TL_ADD_MATERIALLIB_TEXT {
            get {
                return ResourceManager.GetString("TL_ADD_MATERIALLIB_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Material Library.
        /// </summary>
        internal static string TL_ADD_MATERIALLIB_TITLE {
            get {
                return ResourceManager.GetString("TL_ADD_MATERIALLIB_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Camera.
        /// </summary>
        internal static string TL_Add_View {
            get {
                return ResourceManager.GetString("TL_Add_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible Sun.
        /// </summary>
        internal static string TL_Add_Visible_Sun {
            get {
                return ResourceManager.GetString("TL_Add_Visible_Sun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible Sun...
        /// </summary>
        internal static string TL_Add_Visible_Sun_dotdot {
            get {
                return ResourceManager.GetString("TL_Add_Visible_Sun_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string TL_AddDgpColorValue {
            get {
                return ResourceManager.GetString("TL_AddDgpColorValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add multiple probes at once.
        /// </summary>
        internal static string TL_ADDMULTIPLEPROBE_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_ADDMULTIPLEPROBE_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Probes At Once.
        /// </summary>
        internal static string TL_ADDMULTIPLEPROBECB_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_ADDMULTIPLEPROBECB_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string TL_AddProbeGridOffset {
            get {
                return ResourceManager.GetString("TL_AddProbeGridOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Probe.
        /// </summary>
        internal static string TL_ADDSINGLEPROBE_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_ADDSINGLEPROBE_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        internal static string TL_AddTimeColorValue {
            get {
                return ResourceManager.GetString("TL_AddTimeColorValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced definition.
        /// </summary>
        internal static string TL_Advanced_definition {
            get {
                return ResourceManager.GetString("TL_Advanced_definition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Already Exist.
        /// </summary>
        internal static string TL_already_exist {
            get {
                return ResourceManager.GetString("TL_already_exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analyse View.
        /// </summary>
        internal static string TL_Analyse_View {
            get {
                return ResourceManager.GetString("TL_Analyse_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch generation could not generate more than 1.000 sky..
        /// </summary>
        internal static string TL_ANALYSER_LIMIT_NB_ELEMENT {
            get {
                return ResourceManager.GetString("TL_ANALYSER_LIMIT_NB_ELEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure analyzer...
        /// </summary>
        internal static string TL_AnalyserParameterButton {
            get {
                return ResourceManager.GetString("TL_AnalyserParameterButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure analyzer.
        /// </summary>
        internal static string TL_AnalyserParameterForm {
            get {
                return ResourceManager.GetString("TL_AnalyserParameterForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply.
        /// </summary>
        internal static string TL_Apply {
            get {
                return ResourceManager.GetString("TL_Apply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply &amp;&amp; Reset Probes.
        /// </summary>
        internal static string TL_Apply_And_Reset_Probes {
            get {
                return ResourceManager.GetString("TL_Apply_And_Reset_Probes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material update.
        /// </summary>
        internal static string TL_APPLY_MATERIAL_MODIFICATION {
            get {
                return ResourceManager.GetString("TL_APPLY_MATERIAL_MODIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This operation might be long ...
        ///
        ///Do you wish to proceed ?.
        /// </summary>
        internal static string TL_APPLY_MATERIAL_MODIFICATION_MSG {
            get {
                return ResourceManager.GetString("TL_APPLY_MATERIAL_MODIFICATION_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply &amp;&amp; Reset Rendering.
        /// </summary>
        internal static string TL_Apply_Reset_Rendering {
            get {
                return ResourceManager.GetString("TL_Apply_Reset_Rendering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attach Material.
        /// </summary>
        internal static string TL_ATTACH_MATERIAL_GEOM_BUTTON {
            get {
                return ResourceManager.GetString("TL_ATTACH_MATERIAL_GEOM_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto.
        /// </summary>
        internal static string TL_Auto {
            get {
                return ResourceManager.GetString("TL_Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit....
        /// </summary>
        internal static string TL_Autocompute_Palette {
            get {
                return ResourceManager.GetString("TL_Autocompute_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autocompute.
        /// </summary>
        internal static string TL_Autocompute_Sun_Energy {
            get {
                return ResourceManager.GetString("TL_Autocompute_Sun_Energy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autocompute...
        /// </summary>
        internal static string TL_Autocompute_Sun_Energy_dotdot {
            get {
                return ResourceManager.GetString("TL_Autocompute_Sun_Energy_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autocompute.
        /// </summary>
        internal static string TL_Autocompute_Zenith_Brithness {
            get {
                return ResourceManager.GetString("TL_Autocompute_Zenith_Brithness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autocompute...
        /// </summary>
        internal static string TL_Autocompute_Zenith_Brithness_dotdot {
            get {
                return ResourceManager.GetString("TL_Autocompute_Zenith_Brithness_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic definition.
        /// </summary>
        internal static string TL_Basic_definition {
            get {
                return ResourceManager.GetString("TL_Basic_definition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No skies available for batch (is SkyTypes filter correct?).
        /// </summary>
        internal static string TL_BATCH_CLEAR_SKY_LIST {
            get {
                return ResourceManager.GetString("TL_BATCH_CLEAR_SKY_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EN 17037:2018.
        /// </summary>
        internal static string TL_BATCH_EN170372018 {
            get {
                return ResourceManager.GetString("TL_BATCH_EN170372018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export ended..
        /// </summary>
        internal static string TL_BATCH_EXPORT_DONE {
            get {
                return ResourceManager.GetString("TL_BATCH_EXPORT_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You should enable at least one goal and one time segment in your export settings.
        /// </summary>
        internal static string TL_BATCH_GOAL_REQUIRED {
            get {
                return ResourceManager.GetString("TL_BATCH_GOAL_REQUIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch files.
        /// </summary>
        internal static string TL_BATCH_LOADSAVE {
            get {
                return ResourceManager.GetString("TL_BATCH_LOADSAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention, export settings file&apos;s already exist and wil be overwritten:
        ///.
        /// </summary>
        internal static string TL_BATCH_OVERWRITE_SAVEEXIST {
            get {
                return ResourceManager.GetString("TL_BATCH_OVERWRITE_SAVEEXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait until the export stops. This window will close automatically..
        /// </summary>
        internal static string TL_BATCH_SKY_IS_COMPUTING {
            get {
                return ResourceManager.GetString("TL_BATCH_SKY_IS_COMPUTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 180°.
        /// </summary>
        internal static string TL_BATCH_VIEW_SOLIDANGLE {
            get {
                return ResourceManager.GetString("TL_BATCH_VIEW_SOLIDANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All the skies sizes are now the same..
        /// </summary>
        internal static string TL_BatchAllSkiesComputed {
            get {
                return ResourceManager.GetString("TL_BatchAllSkiesComputed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do the same thing for all skies.
        /// </summary>
        internal static string TL_BatchComputeAllSkies {
            get {
                return ResourceManager.GetString("TL_BatchComputeAllSkies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do the same thing for all available indicators.
        /// </summary>
        internal static string TL_BatchComputeIndicator {
            get {
                return ResourceManager.GetString("TL_BatchComputeIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute sizes for sky.
        /// </summary>
        internal static string TL_BatchComputeSky {
            get {
                return ResourceManager.GetString("TL_BatchComputeSky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute sizes for view.
        /// </summary>
        internal static string TL_BatchComputeView {
            get {
                return ResourceManager.GetString("TL_BatchComputeView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch duration.
        /// </summary>
        internal static string TL_BatchDuration {
            get {
                return ResourceManager.GetString("TL_BatchDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Name.
        /// </summary>
        internal static string TL_BatchFileName {
            get {
                return ResourceManager.GetString("TL_BatchFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of all goals which can be computed for different skies &amp; sizes..
        /// </summary>
        internal static string TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_BATCHGENERATION_DATAGRIDVIEW_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch generation.
        /// </summary>
        internal static string TL_BatchGenerationForm {
            get {
                return ResourceManager.GetString("TL_BatchGenerationForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import from excel (CSV) ...
        /// </summary>
        internal static string TL_BatchImportButton {
            get {
                return ResourceManager.GetString("TL_BatchImportButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Batch loading (%i/%i) - goal "%s" = %s.
        /// </summary>
        internal static string TL_BatchLoadingForm {
            get {
                return ResourceManager.GetString("TL_BatchLoadingForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palettes available for batch.
        /// </summary>
        internal static string TL_BatchPalette {
            get {
                return ResourceManager.GetString("TL_BatchPalette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string TL_BatchStart {
            get {
                return ResourceManager.GetString("TL_BatchStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Stop.
        /// </summary>
        internal static string TL_BatchStop {
            get {
                return ResourceManager.GetString("TL_BatchStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reduce the log amont in &quot;options&quot; menu to enable this button..
        /// </summary>
        internal static string TL_BATCHTOOMANYOPERATIONLOG {
            get {
                return ResourceManager.GetString("TL_BATCHTOOMANYOPERATIONLOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering goal by sky.
        /// </summary>
        internal static string TL_BatchViewRenderingGoal {
            get {
                return ResourceManager.GetString("TL_BatchViewRenderingGoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web browser.
        /// </summary>
        internal static string TL_BrowserForm {
            get {
                return ResourceManager.GetString("TL_BrowserForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera.
        /// </summary>
        internal static string TL_Camera {
            get {
                return ResourceManager.GetString("TL_Camera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera FOV.
        /// </summary>
        internal static string TL_CameraFOV {
            get {
                return ResourceManager.GetString("TL_CameraFOV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera FoV x...
        /// </summary>
        internal static string TL_CameraFovX_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraFovX_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera FoV y...
        /// </summary>
        internal static string TL_CameraFovY_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraFovY_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera move step (in meter)....
        /// </summary>
        internal static string TL_CameraMoveStep_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraMoveStep_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string TL_CameraPosition {
            get {
                return ResourceManager.GetString("TL_CameraPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera position (x , y , z) ...
        /// </summary>
        internal static string TL_CameraPosition_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraPosition_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target position.
        /// </summary>
        internal static string TL_CameraTarget {
            get {
                return ResourceManager.GetString("TL_CameraTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera target position (x , y , z) ...
        /// </summary>
        internal static string TL_CameraTarget_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraTarget_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string TL_CameraType {
            get {
                return ResourceManager.GetString("TL_CameraType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up direction.
        /// </summary>
        internal static string TL_CameraUp {
            get {
                return ResourceManager.GetString("TL_CameraUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera up direction (x , y , z) ...
        /// </summary>
        internal static string TL_CameraUp_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraUp_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera z-far...
        /// </summary>
        internal static string TL_CameraZFar_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraZFar_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera z-near...
        /// </summary>
        internal static string TL_CameraZNear_DOTDOT {
            get {
                return ResourceManager.GetString("TL_CameraZNear_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t Open File.
        /// </summary>
        internal static string TL_Can_t_Open_File {
            get {
                return ResourceManager.GetString("TL_Can_t_Open_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string TL_Cancel {
            get {
                return ResourceManager.GetString("TL_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return to last materials configuration.
        /// </summary>
        internal static string TL_CANCEL_MATERIAL_MODIFICATION {
            get {
                return ResourceManager.GetString("TL_CANCEL_MATERIAL_MODIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All your work on material will be lost..
        /// </summary>
        internal static string TL_CANCEL_MATERIAL_MODIFICATION_MSG {
            get {
                return ResourceManager.GetString("TL_CANCEL_MATERIAL_MODIFICATION_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CGI.
        /// </summary>
        internal static string TL_CGI {
            get {
                return ResourceManager.GetString("TL_CGI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string TL_Close {
            get {
                return ResourceManager.GetString("TL_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close project ?.
        /// </summary>
        internal static string TL_CLOSE_PROGRAM {
            get {
                return ResourceManager.GetString("TL_CLOSE_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color.
        /// </summary>
        internal static string TL_Color {
            get {
                return ResourceManager.GetString("TL_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color...
        /// </summary>
        internal static string TL_Color_dotdot {
            get {
                return ResourceManager.GetString("TL_Color_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palette informations.
        /// </summary>
        internal static string TL_Color_Palette_Information {
            get {
                return ResourceManager.GetString("TL_Color_Palette_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screenshot resolution.
        /// </summary>
        internal static string TL_ColorResolution {
            get {
                return ResourceManager.GetString("TL_ColorResolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screenshot resolution...
        /// </summary>
        internal static string TL_ColorResolution_DOTDOT {
            get {
                return ResourceManager.GetString("TL_ColorResolution_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute.
        /// </summary>
        internal static string TL_Compute {
            get {
                return ResourceManager.GetString("TL_Compute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration in secondes.
        /// </summary>
        internal static string TL_COMPUTE_DURATION {
            get {
                return ResourceManager.GetString("TL_COMPUTE_DURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computed rendering duration selected.
        ///Do you whish to run computation ?.
        /// </summary>
        internal static string TL_Compute_renderin_msg {
            get {
                return ResourceManager.GetString("TL_Compute_renderin_msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confidence level.
        /// </summary>
        internal static string TL_Confidence_level {
            get {
                return ResourceManager.GetString("TL_Confidence_level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confidence level (%).
        /// </summary>
        internal static string TL_Confidence_Level_percent {
            get {
                return ResourceManager.GetString("TL_Confidence_Level_percent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Configuration.
        /// </summary>
        internal static string TL_Configuration {
            get {
                return ResourceManager.GetString("TL_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Path.
        /// </summary>
        internal static string TL_Configuration_Path {
            get {
                return ResourceManager.GetString("TL_Configuration_Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy material.
        /// </summary>
        internal static string TL_COPY_MATERIAL_BUTTON {
            get {
                return ResourceManager.GetString("TL_COPY_MATERIAL_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to copy.
        /// </summary>
        internal static string TL_COPY_SUFFIX {
            get {
                return ResourceManager.GetString("TL_COPY_SUFFIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export directory...
        /// </summary>
        internal static string TL_Data_File_Directory_dotdot {
            get {
                return ResourceManager.GetString("TL_Data_File_Directory_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        internal static string TL_Date {
            get {
                return ResourceManager.GetString("TL_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time.
        /// </summary>
        internal static string TL_Date_and_Time {
            get {
                return ResourceManager.GetString("TL_Date_and_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time...
        /// </summary>
        internal static string TL_Date_and_Time_dotdot {
            get {
                return ResourceManager.GetString("TL_Date_and_Time_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.month.
        /// </summary>
        internal static string TL_Date_MMDD {
            get {
                return ResourceManager.GetString("TL_Date_MMDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        internal static string TL_Day {
            get {
                return ResourceManager.GetString("TL_Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight autonomy.
        /// </summary>
        internal static string TL_Daylight_autonomy {
            get {
                return ResourceManager.GetString("TL_Daylight_autonomy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daylight factor.
        /// </summary>
        internal static string TL_Daylight_factor {
            get {
                return ResourceManager.GetString("TL_Daylight_factor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debug.
        /// </summary>
        internal static string TL_Debug {
            get {
                return ResourceManager.GetString("TL_Debug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove material.
        /// </summary>
        internal static string TL_DELETE_MATERIAL_BUTTON {
            get {
                return ResourceManager.GetString("TL_DELETE_MATERIAL_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Denoizer technic.
        /// </summary>
        internal static string TL_Denoizer_technic {
            get {
                return ResourceManager.GetString("TL_Denoizer_technic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DGI.
        /// </summary>
        internal static string TL_DGI {
            get {
                return ResourceManager.GetString("TL_DGI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DGP.
        /// </summary>
        internal static string TL_DGP {
            get {
                return ResourceManager.GetString("TL_DGP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit DGP value for analysis (0 means infinity).
        /// </summary>
        internal static string TL_DGPLimitValueForAnalysis {
            get {
                return ResourceManager.GetString("TL_DGPLimitValueForAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DGR.
        /// </summary>
        internal static string TL_DGR {
            get {
                return ResourceManager.GetString("TL_DGR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diffuse material.
        /// </summary>
        internal static string TL_Diffuse_Material {
            get {
                return ResourceManager.GetString("TL_Diffuse_Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable geometry.
        /// </summary>
        internal static string TL_DISABLE_GEOMETRY_BUTTON {
            get {
                return ResourceManager.GetString("TL_DISABLE_GEOMETRY_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display.
        /// </summary>
        internal static string TL_Display {
            get {
                return ResourceManager.GetString("TL_Display", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you enjoy rendering full harmony among all your parameters (view, sky, export...) ?
        ///
        ///Check out Ralnotro Light Studio from Ralnotro Light Technology !.
        /// </summary>
        internal static string TL_CALROREX_RALNOTRO_PROMO_MSG {
            get {
                return ResourceManager.GetString("TL_CALROREX_RALNOTRO_PROMO_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do blinking.
        /// </summary>
        internal static string TL_DoBlink {
            get {
                return ResourceManager.GetString("TL_DoBlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down...
        /// </summary>
        internal static string TL_Down_dotdot {
            get {
                return ResourceManager.GetString("TL_Down_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you whish to continue ?.
        /// </summary>
        internal static string TL_DoYouWishToContinue {
            get {
                return ResourceManager.GetString("TL_DoYouWishToContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you whish to reset windows proportion ?.
        /// </summary>
        internal static string TL_DoYouWishToResetWindowsProportion {
            get {
                return ResourceManager.GetString("TL_DoYouWishToResetWindowsProportion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to East...
        /// </summary>
        internal static string TL_East_dotdot {
            get {
                return ResourceManager.GetString("TL_East_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elapsed time.
        /// </summary>
        internal static string TL_ElapsedTime {
            get {
                return ResourceManager.GetString("TL_ElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anable geometry.
        /// </summary>
        internal static string TL_ENABLE_GEOMETRY {
            get {
                return ResourceManager.GetString("TL_ENABLE_GEOMETRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        internal static string TL_EndTimestamp {
            get {
                return ResourceManager.GetString("TL_EndTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Energy Palette informations.
        /// </summary>
        internal static string TL_Energy_Palette_Information {
            get {
                return ResourceManager.GetString("TL_Energy_Palette_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Energy type.
        /// </summary>
        internal static string TL_Energy_Type {
            get {
                return ResourceManager.GetString("TL_Energy_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Engine issue detected.
        /// </summary>
        internal static string TL_ENGINE_ISSUE_DETECTED {
            get {
                return ResourceManager.GetString("TL_ENGINE_ISSUE_DETECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        internal static string TL_English {
            get {
                return ResourceManager.GetString("TL_English", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator rendering is not supported on orthogonal camera.
        ///Switch to Perpective camera..
        /// </summary>
        internal static string TL_ERROR_INDICATOR_ON_ORTHOGONAL_CAMERA {
            get {
                return ResourceManager.GetString("TL_ERROR_INDICATOR_ON_ORTHOGONAL_CAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material name already exist.
        /// </summary>
        internal static string TL_ERROR_MATERIAL_ALREADY_EXIST {
            get {
                return ResourceManager.GetString("TL_ERROR_MATERIAL_ALREADY_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material library already exist.
        /// </summary>
        internal static string TL_ERROR_MATERIALLIB_ALREADY_EXIST {
            get {
                return ResourceManager.GetString("TL_ERROR_MATERIALLIB_ALREADY_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while loading....
        /// </summary>
        internal static string TL_Error_While_Loading_ {
            get {
                return ResourceManager.GetString("TL_Error_While_Loading_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executable Directory..
        /// </summary>
        internal static string TL_Executable_Directory_dotdot {
            get {
                return ResourceManager.GetString("TL_Executable_Directory_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export.
        /// </summary>
        internal static string TL_Export {
            get {
                return ResourceManager.GetString("TL_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export date and time.
        /// </summary>
        internal static string TL_EXPORT_DATE_TIME {
            get {
                return ResourceManager.GetString("TL_EXPORT_DATE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export directory...
        /// </summary>
        internal static string TL_Export_Directory_dotdot {
            get {
                return ResourceManager.GetString("TL_Export_Directory_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export from Ralnotro Desktop Studio.
        /// </summary>
        internal static string TL_EXPORT_FROM_CALROREX_VERSION {
            get {
                return ResourceManager.GetString("TL_EXPORT_FROM_CALROREX_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Exported.
        /// </summary>
        internal static string TL_Export_Project_Done {
            get {
                return ResourceManager.GetString("TL_Export_Project_Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All result.
        /// </summary>
        internal static string TL_ExportAllResult {
            get {
                return ResourceManager.GetString("TL_ExportAllResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration export.
        /// </summary>
        internal static string TL_ExportConfiguration {
            get {
                return ResourceManager.GetString("TL_ExportConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All results of screenshot exported.
        /// </summary>
        internal static string TL_Exported_All {
            get {
                return ResourceManager.GetString("TL_Exported_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screenshot exported.
        /// </summary>
        internal static string TL_Exported_View {
            get {
                return ResourceManager.GetString("TL_Exported_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Project.
        /// </summary>
        internal static string TL_ExportProject {
            get {
                return ResourceManager.GetString("TL_ExportProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External palette.
        /// </summary>
        internal static string TL_ExternPalette {
            get {
                return ResourceManager.GetString("TL_ExternPalette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failsafe mode.
        /// </summary>
        internal static string TL_FailSafe_Mode {
            get {
                return ResourceManager.GetString("TL_FailSafe_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Need restart rendering engine to be applied..
        /// </summary>
        internal static string TL_FAILSAFEMODE_NEED_RESTART {
            get {
                return ResourceManager.GetString("TL_FAILSAFEMODE_NEED_RESTART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fake normal.
        /// </summary>
        internal static string TL_Fake_Normal {
            get {
                return ResourceManager.GetString("TL_Fake_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CALROREX FAQ.
        /// </summary>
        internal static string TL_Faq {
            get {
                return ResourceManager.GetString("TL_Faq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File path.
        /// </summary>
        internal static string TL_FilePath {
            get {
                return ResourceManager.GetString("TL_FilePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File&apos;s prefix.
        /// </summary>
        internal static string TL_FilesPrefix {
            get {
                return ResourceManager.GetString("TL_FilesPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        internal static string TL_Fille {
            get {
                return ResourceManager.GetString("TL_Fille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fisheye.
        /// </summary>
        internal static string TL_Fisheye {
            get {
                return ResourceManager.GetString("TL_Fisheye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angular.
        /// </summary>
        internal static string TL_Fisheye_Angular {
            get {
                return ResourceManager.GetString("TL_Fisheye_Angular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hemispheric.
        /// </summary>
        internal static string TL_Fisheye_Hemispheric {
            get {
                return ResourceManager.GetString("TL_Fisheye_Hemispheric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square height...
        /// </summary>
        internal static string TL_Fisheye_Square_Height {
            get {
                return ResourceManager.GetString("TL_Fisheye_Square_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square width...
        /// </summary>
        internal static string TL_Fisheye_Square_Width {
            get {
                return ResourceManager.GetString("TL_Fisheye_Square_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force fisheye.
        /// </summary>
        internal static string TL_ForceFisheye {
            get {
                return ResourceManager.GetString("TL_ForceFisheye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free schedule.
        /// </summary>
        internal static string TL_FreeSchedule {
            get {
                return ResourceManager.GetString("TL_FreeSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French.
        /// </summary>
        internal static string TL_French {
            get {
                return ResourceManager.GetString("TL_French", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gamma.
        /// </summary>
        internal static string TL_Gamma {
            get {
                return ResourceManager.GetString("TL_Gamma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate and launch batch....
        /// </summary>
        internal static string TL_Generate_And_Launch_Batch {
            get {
                return ResourceManager.GetString("TL_Generate_And_Launch_Batch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate batch....
        /// </summary>
        internal static string TL_Generate_Batch {
            get {
                return ResourceManager.GetString("TL_Generate_Batch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate skybox.
        /// </summary>
        internal static string TL_Generate_Skybox {
            get {
                return ResourceManager.GetString("TL_Generate_Skybox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genrenate batch.
        /// </summary>
        internal static string TL_GenerateBatch {
            get {
                return ResourceManager.GetString("TL_GenerateBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated from.
        /// </summary>
        internal static string TL_Generated_From {
            get {
                return ResourceManager.GetString("TL_Generated_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated batch.
        /// </summary>
        internal static string TL_GeneratedBach {
            get {
                return ResourceManager.GetString("TL_GeneratedBach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated batch done.
        /// </summary>
        internal static string TL_GeneratedBach_Done {
            get {
                return ResourceManager.GetString("TL_GeneratedBach_Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generating batch....
        /// </summary>
        internal static string TL_GeneratingBatch {
            get {
                return ResourceManager.GetString("TL_GeneratingBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gen Sky.
        /// </summary>
        internal static string TL_GenSky {
            get {
                return ResourceManager.GetString("TL_GenSky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geometry name.
        /// </summary>
        internal static string TL_GEOMETRY_NAME {
            get {
                return ResourceManager.GetString("TL_GEOMETRY_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need material in librairies to attach geometry..
        /// </summary>
        internal static string TL_GEOMETRY_NEED_MATERIAL_MSG {
            get {
                return ResourceManager.GetString("TL_GEOMETRY_NEED_MATERIAL_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geometry path.
        /// </summary>
        internal static string TL_Geometry_Path {
            get {
                return ResourceManager.GetString("TL_Geometry_Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sketchup path...
        /// </summary>
        internal static string TL_Geometry_Path_dotdot {
            get {
                return ResourceManager.GetString("TL_Geometry_Path_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to German.
        /// </summary>
        internal static string TL_German {
            get {
                return ResourceManager.GetString("TL_German", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global export done.
        /// </summary>
        internal static string TL_GLOBAL_EXPORT_DONE {
            get {
                return ResourceManager.GetString("TL_GLOBAL_EXPORT_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global export is running.
        /// </summary>
        internal static string TL_GLOBAL_EXPORT_RUNNING {
            get {
                return ResourceManager.GetString("TL_GLOBAL_EXPORT_RUNNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to directory.
        /// </summary>
        internal static string TL_Go_To_Folder {
            get {
                return ResourceManager.GetString("TL_Go_To_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ground illuminance.
        /// </summary>
        internal static string TL_Ground_Illuminance {
            get {
                return ResourceManager.GetString("TL_Ground_Illuminance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ground reflectance.
        /// </summary>
        internal static string TL_Ground_Reflectance {
            get {
                return ResourceManager.GetString("TL_Ground_Reflectance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ground reflectance...
        /// </summary>
        internal static string TL_Ground_Reflectance_dotdot {
            get {
                return ResourceManager.GetString("TL_Ground_Reflectance_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height.
        /// </summary>
        internal static string TL_Height {
            get {
                return ResourceManager.GetString("TL_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height...
        /// </summary>
        internal static string TL_Height_DOTDOT {
            get {
                return ResourceManager.GetString("TL_Height_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        internal static string TL_Help {
            get {
                return ResourceManager.GetString("TL_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string holding the help page address.
        /// </summary>
        internal static string TL_HelpURL {
            get {
                return ResourceManager.GetString("TL_HelpURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string holding the simplified DGP help page address.
        /// </summary>
        internal static string TL_HelpURLSimplifiedDGP {
            get {
                return ResourceManager.GetString("TL_HelpURLSimplifiedDGP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide geometry.
        /// </summary>
        internal static string TL_HIDE_GEOMETRY_BUTTON {
            get {
                return ResourceManager.GetString("TL_HIDE_GEOMETRY_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide others.
        /// </summary>
        internal static string TL_HIDE_OTHERS_GEOMETRY_BUTTON {
            get {
                return ResourceManager.GetString("TL_HIDE_OTHERS_GEOMETRY_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal FOV.
        /// </summary>
        internal static string TL_Horizontal_FOV {
            get {
                return ResourceManager.GetString("TL_Horizontal_FOV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal FOV...
        /// </summary>
        internal static string TL_Horizontal_FOV_dot_dot {
            get {
                return ResourceManager.GetString("TL_Horizontal_FOV_dot_dot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hour.
        /// </summary>
        internal static string TL_Hour {
            get {
                return ResourceManager.GetString("TL_Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save a new vue with a name that doesn&apos;t already exist..
        /// </summary>
        internal static string TL_HOW_TO_ADD_VIEW_INFO {
            get {
                return ResourceManager.GetString("TL_HOW_TO_ADD_VIEW_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id:.
        /// </summary>
        internal static string TL_Id {
            get {
                return ResourceManager.GetString("TL_Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Illuminance.
        /// </summary>
        internal static string TL_Illuminance {
            get {
                return ResourceManager.GetString("TL_Illuminance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Illuminance  fake color.
        /// </summary>
        internal static string TL_Illuminance_Fake_Color {
            get {
                return ResourceManager.GetString("TL_Illuminance_Fake_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Illuminance color palette is empty.
        ///
        ///xxx.col &apos;fake color&apos; file not found.
        ///
        ///Please load external palettes available in &apos;Configure Ralnotro Desktop Studio&apos;.
        /// </summary>
        internal static string TL_ILLUMINANCEPALETTENOTEMPTY {
            get {
                return ResourceManager.GetString("TL_ILLUMINANCEPALETTENOTEMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Illuminance stability.
        /// </summary>
        internal static string TL_IlluminanceStability {
            get {
                return ResourceManager.GetString("TL_IlluminanceStability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image size...
        /// </summary>
        internal static string TL_ImageSize_DOTDOT {
            get {
                return ResourceManager.GetString("TL_ImageSize_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator.
        /// </summary>
        internal static string TL_Indicator {
            get {
                return ResourceManager.GetString("TL_Indicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator CGI.
        /// </summary>
        internal static string TL_Indicator_CGI {
            get {
                return ResourceManager.GetString("TL_Indicator_CGI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator DGI.
        /// </summary>
        internal static string TL_Indicator_DGI {
            get {
                return ResourceManager.GetString("TL_Indicator_DGI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator DGP.
        /// </summary>
        internal static string TL_Indicator_DGP {
            get {
                return ResourceManager.GetString("TL_Indicator_DGP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator DGR.
        /// </summary>
        internal static string TL_Indicator_DGR {
            get {
                return ResourceManager.GetString("TL_Indicator_DGR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator LVEIL.
        /// </summary>
        internal static string TL_Indicator_LVEIL {
            get {
                return ResourceManager.GetString("TL_Indicator_LVEIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum of stabity.
        /// </summary>
        internal static string TL_Indicator_minimum_stability {
            get {
                return ResourceManager.GetString("TL_Indicator_minimum_stability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator NONE.
        /// </summary>
        internal static string TL_Indicator_NONE {
            get {
                return ResourceManager.GetString("TL_Indicator_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator TOTAL.
        /// </summary>
        internal static string TL_Indicator_TOTAL {
            get {
                return ResourceManager.GetString("TL_Indicator_TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator UGP.
        /// </summary>
        internal static string TL_Indicator_UGP {
            get {
                return ResourceManager.GetString("TL_Indicator_UGP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator UGR.
        /// </summary>
        internal static string TL_Indicator_UGR {
            get {
                return ResourceManager.GetString("TL_Indicator_UGR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator VCP.
        /// </summary>
        internal static string TL_Indicator_VCP {
            get {
                return ResourceManager.GetString("TL_Indicator_VCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ctrl+Shift+T.
        /// </summary>
        internal static string TL_Indicator_WINDOWSHORTCUT {
            get {
                return ResourceManager.GetString("TL_Indicator_WINDOWSHORTCUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator stability.
        /// </summary>
        internal static string TL_IndicatorStability {
            get {
                return ResourceManager.GetString("TL_IndicatorStability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License information &amp; language.
        /// </summary>
        internal static string TL_INFO_AND_LANGUGAGE_FORM_NAME {
            get {
                return ResourceManager.GetString("TL_INFO_AND_LANGUGAGE_FORM_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License information &amp; language.
        /// </summary>
        internal static string TL_Information_and_Language {
            get {
                return ResourceManager.GetString("TL_Information_and_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input configuration.
        /// </summary>
        internal static string TL_Input_Configuration {
            get {
                return ResourceManager.GetString("TL_Input_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invert selection.
        /// </summary>
        internal static string TL_INVERSE_SELECTION_BUTTON {
            get {
                return ResourceManager.GetString("TL_INVERSE_SELECTION_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Irradiance.
        /// </summary>
        internal static string TL_Irradiance {
            get {
                return ResourceManager.GetString("TL_Irradiance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keep night skies.
        /// </summary>
        internal static string TL_Keep_Night_Skies {
            get {
                return ResourceManager.GetString("TL_Keep_Night_Skies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key...
        /// </summary>
        internal static string TL_Key_dotdot {
            get {
                return ResourceManager.GetString("TL_Key_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        internal static string TL_Language {
            get {
                return ResourceManager.GetString("TL_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last view to close.
        /// </summary>
        internal static string TL_Last_View_To_Close {
            get {
                return ResourceManager.GetString("TL_Last_View_To_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latitude.
        /// </summary>
        internal static string TL_LATITUDE {
            get {
                return ResourceManager.GetString("TL_LATITUDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latitude...
        /// </summary>
        internal static string TL_Latitude_dotdot {
            get {
                return ResourceManager.GetString("TL_Latitude_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch batch.
        /// </summary>
        internal static string TL_LaunchBatchButton {
            get {
                return ResourceManager.GetString("TL_LaunchBatchButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Library.
        /// </summary>
        internal static string TL_Library {
            get {
                return ResourceManager.GetString("TL_Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light path len.
        /// </summary>
        internal static string TL_LightPathLen {
            get {
                return ResourceManager.GetString("TL_LightPathLen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light path len...
        /// </summary>
        internal static string TL_LightPathLen_DOTDOT {
            get {
                return ResourceManager.GetString("TL_LightPathLen_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linear.
        /// </summary>
        internal static string TL_Linear {
            get {
                return ResourceManager.GetString("TL_Linear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gamma = 1 ; No constraints on material..
        /// </summary>
        internal static string TL_LINEARANDGAMMA_ADITTIONNALINFORMATION {
            get {
                return ResourceManager.GetString("TL_LINEARANDGAMMA_ADITTIONNALINFORMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load project.....
        /// </summary>
        internal static string TL_Load_Palette {
            get {
                return ResourceManager.GetString("TL_Load_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load project.
        /// </summary>
        internal static string TL_Load_Project {
            get {
                return ResourceManager.GetString("TL_Load_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading file, please wait....
        /// </summary>
        internal static string TL_Loading_file_please_wait {
            get {
                return ResourceManager.GetString("TL_Loading_file_please_wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading....
        /// </summary>
        internal static string TL_LoadingForm {
            get {
                return ResourceManager.GetString("TL_LoadingForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading, please wait....
        /// </summary>
        internal static string TL_LoadingPleaseWait {
            get {
                return ResourceManager.GetString("TL_LoadingPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cleaning data....
        /// </summary>
        internal static string TL_LOADINGSTATE_CLEANDATA {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_CLEANDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done....
        /// </summary>
        internal static string TL_LOADINGSTATE_FINISH {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_FINISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate sky....
        /// </summary>
        internal static string TL_LOADINGSTATE_GENSKY {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_GENSKY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None....
        /// </summary>
        internal static string TL_LOADINGSTATE_NONE {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing folder....
        /// </summary>
        internal static string TL_LOADINGSTATE_PREPAREFOLDER {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_PREPAREFOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing lightning....
        /// </summary>
        internal static string TL_LOADINGSTATE_PREPARELIGHTING {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_PREPARELIGHTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing model....
        /// </summary>
        internal static string TL_LOADINGSTATE_PREPAREMODEL {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_PREPAREMODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing skybox....
        /// </summary>
        internal static string TL_LOADINGSTATE_PREPARESKYBOX {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_PREPARESKYBOX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing view....
        /// </summary>
        internal static string TL_LOADINGSTATE_PREPAREVIEW {
            get {
                return ResourceManager.GetString("TL_LOADINGSTATE_PREPAREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latitude, longitude and meridian.
        /// </summary>
        internal static string TL_LOCATION_COORDINATES {
            get {
                return ResourceManager.GetString("TL_LOCATION_COORDINATES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location is Northen of the Sun equator. Swith to North in scene parameter..
        /// </summary>
        internal static string TL_LOCATION_NOT_COMPATIBLE {
            get {
                return ResourceManager.GetString("TL_LOCATION_NOT_COMPATIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitude.
        /// </summary>
        internal static string TL_LONGITUDE {
            get {
                return ResourceManager.GetString("TL_LONGITUDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitude...
        /// </summary>
        internal static string TL_Longitude_dotdot {
            get {
                return ResourceManager.GetString("TL_Longitude_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luminance.
        /// </summary>
        internal static string TL_Luminance {
            get {
                return ResourceManager.GetString("TL_Luminance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luminance  fake color.
        /// </summary>
        internal static string TL_Luminance_Fake_Color {
            get {
                return ResourceManager.GetString("TL_Luminance_Fake_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luminance color palette is empty.
        ///
        ///xxx.rgb &apos;fake color&apos; file not found.
        ///
        ///Please load external palettes available in &apos;Configure Ralnotro Desktop Studio&apos;.
        /// </summary>
        internal static string TL_LUMINANCEPALETTENOTEMPTY {
            get {
                return ResourceManager.GetString("TL_LUMINANCEPALETTENOTEMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Luminance stability.
        /// </summary>
        internal static string TL_LuminanceStability {
            get {
                return ResourceManager.GetString("TL_LuminanceStability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LVeil.
        /// </summary>
        internal static string TL_LVeil {
            get {
                return ResourceManager.GetString("TL_LVeil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Click on the screenshot to navigate*
        ///Drag &amp; drop mouse to make a free rotation of scene.
        ///Mouse right button to move scene along horizontal &amp; vertical axis.
        ///Mouse wheel to zoom.
        ///
        ///Front (Ctrl+F)
        ///Back (Ctrl+B)
        ///Right (Ctrl+R)
        ///Left (Ctrl+L)
        ///Top (Ctrl+T)
        ///Bottom (Ctrl+D)
        ///
        ///You can toggle following display with shortcut keys :
        ///Complete display of view (Ctrl+I)
        ///Small information hider (Ctrl+H)
        ///Fullscreen mode (Enter)
        ///Toggle rendering / real camera (Ctrl+M)
        ///
        ///Keys for acceleration of camera movements are :
        ///Ctrl : x2
        ///Shift : x10
        ///.
        /// </summary>
        internal static string TL_MAININFO {
            get {
                return ResourceManager.GetString("TL_MAININFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main view of produced rendering is already generated. Please contact support..
        /// </summary>
        internal static string TL_MainView_already_generated_fatal_error {
            get {
                return ResourceManager.GetString("TL_MainView_already_generated_fatal_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one window is using fisheye camera with multiple then one light source..
        ///
        ///Do you whish to run computation ?.
        /// </summary>
        internal static string TL_MANY_VIEW_CAMERA_FISHEYE {
            get {
                return ResourceManager.GetString("TL_MANY_VIEW_CAMERA_FISHEYE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Many light configuration.
        /// </summary>
        internal static string TL_Manylight_Configuration {
            get {
                return ResourceManager.GetString("TL_Manylight_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Many Lights.
        /// </summary>
        internal static string TL_ManyLights {
            get {
                return ResourceManager.GetString("TL_ManyLights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material.
        /// </summary>
        internal static string TL_Material {
            get {
                return ResourceManager.GetString("TL_Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material color.
        /// </summary>
        internal static string TL_Material_color {
            get {
                return ResourceManager.GetString("TL_Material_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material library.
        /// </summary>
        internal static string TL_MATERIAL_LIB {
            get {
                return ResourceManager.GetString("TL_MATERIAL_LIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Material name.
        /// </summary>
        internal static string TL_MATERIAL_NAME {
            get {
                return ResourceManager.GetString("TL_MATERIAL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must select a valid format for materials..
        /// </summary>
        internal static string TL_MATERIALGENERATION_ERR_FORMAT {
            get {
                return ResourceManager.GetString("TL_MATERIALGENERATION_ERR_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can&apos;t generate known material~~YOU_CAN_TRY~~.
        /// </summary>
        internal static string TL_MATERIALGENERATION_ERR_KNOWNMATERIAL {
            get {
                return ResourceManager.GetString("TL_MATERIALGENERATION_ERR_KNOWNMATERIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can&apos;t change material name~~YOU_CAN_TRY~~.
        /// </summary>
        internal static string TL_MATERIALGENERATION_ERR_NAMECHANGE {
            get {
                return ResourceManager.GetString("TL_MATERIALGENERATION_ERR_NAMECHANGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max exposition...
        /// </summary>
        internal static string TL_Max_Exposition_DDOT {
            get {
                return ResourceManager.GetString("TL_Max_Exposition_DDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max visible exposition...
        /// </summary>
        internal static string TL_Max_Visible_Exposition_DDOT {
            get {
                return ResourceManager.GetString("TL_Max_Visible_Exposition_DDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum rendering sample.
        /// </summary>
        internal static string TL_Minimum_rendering_sample {
            get {
                return ResourceManager.GetString("TL_Minimum_rendering_sample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum of sample per pixel.
        /// </summary>
        internal static string TL_Minimum_sample_per_pixel {
            get {
                return ResourceManager.GetString("TL_Minimum_sample_per_pixel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minute.
        /// </summary>
        internal static string TL_Minute {
            get {
                return ResourceManager.GetString("TL_Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        internal static string TL_Month {
            get {
                return ResourceManager.GetString("TL_Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generated from higher version of Desktop, launch it again or update your installation desktop..
        /// </summary>
        internal static string TL_MoreButton_loading_error_unknown_tag_dotdot {
            get {
                return ResourceManager.GetString("TL_MoreButton_loading_error_unknown_tag_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Movement technic.
        /// </summary>
        internal static string TL_Movement_technic {
            get {
                return ResourceManager.GetString("TL_Movement_technic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string TL_Name {
            get {
                return ResourceManager.GetString("TL_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of material.
        /// </summary>
        internal static string TL_Name_of_material {
            get {
                return ResourceManager.GetString("TL_Name_of_material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Named view {0} already exist. Save with a new name..
        /// </summary>
        internal static string TL_Named_view_already_exist {
            get {
                return ResourceManager.GetString("TL_Named_view_already_exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NATURAL_LIGHT_TIME.
        /// </summary>
        internal static string TL_NATURIAL_LIGHT_TIME {
            get {
                return ResourceManager.GetString("TL_NATURIAL_LIGHT_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nb of bounce.
        /// </summary>
        internal static string TL_NB_BOUNCE {
            get {
                return ResourceManager.GetString("TL_NB_BOUNCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nb of pass.
        /// </summary>
        internal static string TL_NB_PASS {
            get {
                return ResourceManager.GetString("TL_NB_PASS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NB_SAMPLES_AVERAGE.
        /// </summary>
        internal static string TL_NB_SAMPLE_AVERAGE {
            get {
                return ResourceManager.GetString("TL_NB_SAMPLE_AVERAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NB_SAMPLES_MAX.
        /// </summary>
        internal static string TL_NB_SAMPLE_MAX {
            get {
                return ResourceManager.GetString("TL_NB_SAMPLE_MAX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NB_SAMPLES_MIN.
        /// </summary>
        internal static string TL_NB_SAMPLE_MIN {
            get {
                return ResourceManager.GetString("TL_NB_SAMPLE_MIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nb samples.
        /// </summary>
        internal static string TL_NB_SAMPLES_STR {
            get {
                return ResourceManager.GetString("TL_NB_SAMPLES_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nb sample.
        /// </summary>
        internal static string TL_NbSample {
            get {
                return ResourceManager.GetString("TL_NbSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        internal static string TL_No {
            get {
                return ResourceManager.GetString("TL_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No probe selected for export / delete. Please draw at least one data group..
        /// </summary>
        internal static string TL_No_Probe_Selected_For_Export {
            get {
                return ResourceManager.GetString("TL_No_Probe_Selected_For_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No view saved..
        /// </summary>
        internal static string TL_NO_VIEW_SAVED_INFO {
            get {
                return ResourceManager.GetString("TL_NO_VIEW_SAVED_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No weather file selected.
        /// </summary>
        internal static string TL_No_weather_file_selected {
            get {
                return ResourceManager.GetString("TL_No_weather_file_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No defined view.
        /// </summary>
        internal static string TL_Non_Define_View {
            get {
                return ResourceManager.GetString("TL_Non_Define_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string TL_None {
            get {
                return ResourceManager.GetString("TL_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string TL_Normal {
            get {
                return ResourceManager.GetString("TL_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to North...
        /// </summary>
        internal static string TL_North_dotdot {
            get {
                return ResourceManager.GetString("TL_North_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No skies to generate, comeback later..
        /// </summary>
        internal static string TL_NoSkiesToGenerate {
            get {
                return ResourceManager.GetString("TL_NoSkiesToGenerate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string TL_NotAvailable {
            get {
                return ResourceManager.GetString("TL_NotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string TL_OK {
            get {
                return ResourceManager.GetString("TL_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opaque.
        /// </summary>
        internal static string TL_Opaque {
            get {
                return ResourceManager.GetString("TL_Opaque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open batch.
        /// </summary>
        internal static string TL_Open_Batch {
            get {
                return ResourceManager.GetString("TL_Open_Batch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open batch file.
        /// </summary>
        internal static string TL_Open_batch_file {
            get {
                return ResourceManager.GetString("TL_Open_batch_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open batch results.
        /// </summary>
        internal static string TL_Open_BatchResult {
            get {
                return ResourceManager.GetString("TL_Open_BatchResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open palette file.
        /// </summary>
        internal static string TL_Open_palette_file {
            get {
                return ResourceManager.GetString("TL_Open_palette_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open project.
        /// </summary>
        internal static string TL_Open_Project {
            get {
                return ResourceManager.GetString("TL_Open_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open recent project / palette.
        /// </summary>
        internal static string TL_Open_Project_Recent {
            get {
                return ResourceManager.GetString("TL_Open_Project_Recent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open result.
        /// </summary>
        internal static string TL_Open_result {
            get {
                return ResourceManager.GetString("TL_Open_result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open weather file.
        /// </summary>
        internal static string TL_Open_weather_file {
            get {
                return ResourceManager.GetString("TL_Open_weather_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        internal static string TL_Option {
            get {
                return ResourceManager.GetString("TL_Option", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Options.
        /// </summary>
        internal static string TL_Options {
            get {
                return ResourceManager.GetString("TL_Options", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orthogonal.
        /// </summary>
        internal static string TL_Orthogonal {
            get {
                return ResourceManager.GetString("TL_Orthogonal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overall duration.
        /// </summary>
        internal static string TL_OverallDuration {
            get {
                return ResourceManager.GetString("TL_OverallDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palette.
        /// </summary>
        internal static string TL_Palette {
            get {
                return ResourceManager.GetString("TL_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No palette selected, comeback latter..
        /// </summary>
        internal static string TL_PALETTE_EMPTY_FOR_BATCH {
            get {
                return ResourceManager.GetString("TL_PALETTE_EMPTY_FOR_BATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name :.
        /// </summary>
        internal static string TL_PALETTE_TITLE {
            get {
                return ResourceManager.GetString("TL_PALETTE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palette name.
        /// </summary>
        internal static string TL_PaletteName {
            get {
                return ResourceManager.GetString("TL_PaletteName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palette name...
        /// </summary>
        internal static string TL_PaletteName_DOTDOT {
            get {
                return ResourceManager.GetString("TL_PaletteName_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palette path...
        /// </summary>
        internal static string TL_PalettePath_DOTDOT {
            get {
                return ResourceManager.GetString("TL_PalettePath_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path tracer.
        /// </summary>
        internal static string TL_PathTracer {
            get {
                return ResourceManager.GetString("TL_PathTracer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path tracer configuration.
        /// </summary>
        internal static string TL_Pathtracer_Configuration {
            get {
                return ResourceManager.GetString("TL_Pathtracer_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perform theses action will stop it cause of indicator&apos;s change..
        /// </summary>
        internal static string TL_Perform_theses_action_will_stop_it {
            get {
                return ResourceManager.GetString("TL_Perform_theses_action_will_stop_it", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FULL_DAYS.
        /// </summary>
        internal static string TL_Period_FULLDAYS {
            get {
                return ResourceManager.GetString("TL_Period_FULLDAYS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HOURS_PER_DAY.
        /// </summary>
        internal static string TL_Period_HOURSPERDAY {
            get {
                return ResourceManager.GetString("TL_Period_HOURSPERDAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to START_END.
        /// </summary>
        internal static string TL_Period_STARTEND {
            get {
                return ResourceManager.GetString("TL_Period_STARTEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period form definition.
        /// </summary>
        internal static string TL_PeriodComputationForm {
            get {
                return ResourceManager.GetString("TL_PeriodComputationForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute sky between two dates..
        /// </summary>
        internal static string TL_PeriodDescription_FULLDAY {
            get {
                return ResourceManager.GetString("TL_PeriodDescription_FULLDAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PeriodDescription_HOURSPERDAY.
        /// </summary>
        internal static string TL_PeriodDescription_HOURSPERDAY {
            get {
                return ResourceManager.GetString("TL_PeriodDescription_HOURSPERDAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compute period of day between specific hours for each period..
        /// </summary>
        internal static string TL_PeriodDescription_STARTEND {
            get {
                return ResourceManager.GetString("TL_PeriodDescription_STARTEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perspective.
        /// </summary>
        internal static string TL_Perspective {
            get {
                return ResourceManager.GetString("TL_Perspective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pixel stability.
        /// </summary>
        internal static string TL_Pixel_minimum_stability {
            get {
                return ResourceManager.GetString("TL_Pixel_minimum_stability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please check your file.
        /// </summary>
        internal static string TL_please_check_your_file {
            get {
                return ResourceManager.GetString("TL_please_check_your_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        internal static string TL_Position {
            get {
                return ResourceManager.GetString("TL_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe.
        /// </summary>
        internal static string TL_Probe {
            get {
                return ResourceManager.GetString("TL_Probe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probes additional computation.
        /// </summary>
        internal static string TL_Probe_additional_computation {
            get {
                return ResourceManager.GetString("TL_Probe_additional_computation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Them probes colors according palette Illuminance.
        /// </summary>
        internal static string TL_PROBE_COLOR_PALETTEILLUMINANCE {
            get {
                return ResourceManager.GetString("TL_PROBE_COLOR_PALETTEILLUMINANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Them probes colors according palette Luminance.
        /// </summary>
        internal static string TL_PROBE_COLOR_PALETTELUMINANCE {
            get {
                return ResourceManager.GetString("TL_PROBE_COLOR_PALETTELUMINANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Them probes colors according real color of indicator.
        /// </summary>
        internal static string TL_PROBE_COLOR_SELF {
            get {
                return ResourceManager.GetString("TL_PROBE_COLOR_SELF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Them probes colors according palette Stability.
        /// </summary>
        internal static string TL_PROBE_COLOR_STABILITY {
            get {
                return ResourceManager.GetString("TL_PROBE_COLOR_STABILITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Them probes colors according palette StabilityIlluminance.
        /// </summary>
        internal static string TL_PROBE_COLOR_STABILITYILLUMINANCE {
            get {
                return ResourceManager.GetString("TL_PROBE_COLOR_STABILITYILLUMINANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Them probes colors according palette StabilityLuminance.
        /// </summary>
        internal static string TL_PROBE_COLOR_STABILITYLUMINANCE {
            get {
                return ResourceManager.GetString("TL_PROBE_COLOR_STABILITYLUMINANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe Configuration.
        /// </summary>
        internal static string TL_Probe_Configuration {
            get {
                return ResourceManager.GetString("TL_Probe_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directional Big size Left Right.
        /// </summary>
        internal static string TL_PROBE_DIR_BIGSIZE_LR {
            get {
                return ResourceManager.GetString("TL_PROBE_DIR_BIGSIZE_LR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Four directional.
        /// </summary>
        internal static string TL_PROBE_DIR_FOURDIR {
            get {
                return ResourceManager.GetString("TL_PROBE_DIR_FOURDIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Look to bottom.
        /// </summary>
        internal static string TL_PROBE_DIR_LOOKTOBOTTOM {
            get {
                return ResourceManager.GetString("TL_PROBE_DIR_LOOKTOBOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Look to top.
        /// </summary>
        internal static string TL_PROBE_DIR_LOOKTOTOP {
            get {
                return ResourceManager.GetString("TL_PROBE_DIR_LOOKTOTOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directional small size Left Right.
        /// </summary>
        internal static string TL_PROBE_DIR_SMALLSIZE_LR {
            get {
                return ResourceManager.GetString("TL_PROBE_DIR_SMALLSIZE_LR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probes data successfully exported.
        /// </summary>
        internal static string TL_PROBE_EXPORT_DONE {
            get {
                return ResourceManager.GetString("TL_PROBE_EXPORT_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe exposition.
        /// </summary>
        internal static string TL_Probe_Exposition {
            get {
                return ResourceManager.GetString("TL_Probe_Exposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe size...
        /// </summary>
        internal static string TL_Probe_Size_dotdot {
            get {
                return ResourceManager.GetString("TL_Probe_Size_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear all probes.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_CLEAR {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_DELETESELECTED {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_DELETESELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export all probes results.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_EXPORT {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export selected probes results.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_EXPORTPROBERESULT {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_EXPORTPROBERESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grow selected probes.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_GROWPROBE {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_GROWPROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import probe files.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_IMPORT {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_SELECTALL {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_SELECTALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shrink selected probes.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_SHRINKPROBE {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_SHRINKPROBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe size.
        /// </summary>
        internal static string TL_PROBE_TOOLBAR_SIZE {
            get {
                return ResourceManager.GetString("TL_PROBE_TOOLBAR_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe color.
        /// </summary>
        internal static string TL_ProbeColor {
            get {
                return ResourceManager.GetString("TL_ProbeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10 m grid.
        /// </summary>
        internal static string TL_PROBEGEN_10M_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_10M_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 m grid.
        /// </summary>
        internal static string TL_PROBEGEN_1M_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_1M_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 20 cm grid in 2 (x, y) directions.
        /// </summary>
        internal static string TL_PROBEGEN_20CM_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_20CM_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 25 cm grid in 2 (x, z) directions.
        /// </summary>
        internal static string TL_PROBEGEN_25CM_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_25CM_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4 m grid.
        /// </summary>
        internal static string TL_PROBEGEN_4M_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_4M_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 50 cm grid.
        /// </summary>
        internal static string TL_PROBEGEN_50CM_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_50CM_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Centered single Sensor.
        /// </summary>
        internal static string TL_PROBEGEN_CENTERED_SINGLE_SENSOR {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_CENTERED_SINGLE_SENSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detailed.
        /// </summary>
        internal static string TL_PROBEGEN_DETAILED {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_DETAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EN 12464-1 grid.
        /// </summary>
        internal static string TL_PROBEGEN_EN12464_1 {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_EN12464_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EN 17037 grid.
        /// </summary>
        internal static string TL_PROBEGEN_EN17037 {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_EN17037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HSA grid.
        /// </summary>
        internal static string TL_PROBEGEN_HSA_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_HSA_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normalized surrouding level (NSL).
        /// </summary>
        internal static string TL_PROBEGEN_NSL_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_NSL_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normalized surrouding level (NSL) dense.
        /// </summary>
        internal static string TL_PROBEGEN_NSL_GRID_DENSE {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_NSL_GRID_DENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SDA 24 inch grid.
        /// </summary>
        internal static string TL_PROBEGEN_SDA_24INCH_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_SDA_24INCH_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SF grid.
        /// </summary>
        internal static string TL_PROBEGEN_SF_GRID {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_SF_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simple.
        /// </summary>
        internal static string TL_PROBEGEN_SIMPLE {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_SIMPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sparse.
        /// </summary>
        internal static string TL_PROBEGEN_SPARSE {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_SPARSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very Detailed.
        /// </summary>
        internal static string TL_PROBEGEN_VERYDETAILED {
            get {
                return ResourceManager.GetString("TL_PROBEGEN_VERYDETAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe name.
        /// </summary>
        internal static string TL_ProbeName {
            get {
                return ResourceManager.GetString("TL_ProbeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe nb sample.
        /// </summary>
        internal static string TL_ProbeNbSample {
            get {
                return ResourceManager.GetString("TL_ProbeNbSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probe parameters....
        /// </summary>
        internal static string TL_ProbeParameter_DOTDOT {
            get {
                return ResourceManager.GetString("TL_ProbeParameter_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probes.
        /// </summary>
        internal static string TL_Probes {
            get {
                return ResourceManager.GetString("TL_Probes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing....
        /// </summary>
        internal static string TL_Processing_dotdotdot {
            get {
                return ResourceManager.GetString("TL_Processing_dotdotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In exported configuration, the param emin and emax in the content parameters show the direct min and max. In palette you can find this 2 &quot;brother&quot; with the cmin and the cmax parameters which show you the color min and the color max..
        /// </summary>
        internal static string TL_ProcessPalettePopUp {
            get {
                return ResourceManager.GetString("TL_ProcessPalettePopUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t forget:.
        /// </summary>
        internal static string TL_ProcessPalettePopUpTitle {
            get {
                return ResourceManager.GetString("TL_ProcessPalettePopUpTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project.
        /// </summary>
        internal static string TL_Project {
            get {
                return ResourceManager.GetString("TL_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project material.
        /// </summary>
        internal static string TL_Project_Material_List {
            get {
                return ResourceManager.GetString("TL_Project_Material_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project option.
        /// </summary>
        internal static string TL_Project_Option {
            get {
                return ResourceManager.GetString("TL_Project_Option", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project file name.
        /// </summary>
        internal static string TL_ProjectFileName {
            get {
                return ResourceManager.GetString("TL_ProjectFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project informations.
        /// </summary>
        internal static string TL_ProjectInformation {
            get {
                return ResourceManager.GetString("TL_ProjectInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quit desktop.
        /// </summary>
        internal static string TL_Quit {
            get {
                return ResourceManager.GetString("TL_Quit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radiance Illuminance.
        /// </summary>
        internal static string TL_Radiance_Illuminance {
            get {
                return ResourceManager.GetString("TL_Radiance_Illuminance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radiance Illuminance fake color.
        /// </summary>
        internal static string TL_Radiance_Illuminance_Fake_Color {
            get {
                return ResourceManager.GetString("TL_Radiance_Illuminance_Fake_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo.
        /// </summary>
        internal static string TL_Redo_Camera_Move {
            get {
                return ResourceManager.GetString("TL_Redo_Camera_Move", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference indicator.
        /// </summary>
        internal static string TL_ReferenceIndicator {
            get {
                return ResourceManager.GetString("TL_ReferenceIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflectance.
        /// </summary>
        internal static string TL_Reflectance_factor {
            get {
                return ResourceManager.GetString("TL_Reflectance_factor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinhard constrast.
        /// </summary>
        internal static string TL_Reinhard_Contraste {
            get {
                return ResourceManager.GetString("TL_Reinhard_Contraste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinhard constraste (lossless)...
        /// </summary>
        internal static string TL_Reinhard_Contraste_loseless {
            get {
                return ResourceManager.GetString("TL_Reinhard_Contraste_loseless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinhard factor...
        /// </summary>
        internal static string TL_Reinhard_Factor_dotdot {
            get {
                return ResourceManager.GetString("TL_Reinhard_Factor_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinhard maximum factor...
        /// </summary>
        internal static string TL_Reinhard_Maximum_Factor_dotdot {
            get {
                return ResourceManager.GetString("TL_Reinhard_Maximum_Factor_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinhard visibility.
        /// </summary>
        internal static string TL_Reinhard_Visibility {
            get {
                return ResourceManager.GetString("TL_Reinhard_Visibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinhard visibity (lossless)...
        /// </summary>
        internal static string TL_Reinhard_Visibility_loseless {
            get {
                return ResourceManager.GetString("TL_Reinhard_Visibility_loseless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Cache.
        /// </summary>
        internal static string TL_REMOVECACHE {
            get {
                return ResourceManager.GetString("TL_REMOVECACHE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please tell us the new material name..
        /// </summary>
        internal static string TL_RENAME_MAT_TEXT {
            get {
                return ResourceManager.GetString("TL_RENAME_MAT_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename material.
        /// </summary>
        internal static string TL_RENAME_MAT_TITLE {
            get {
                return ResourceManager.GetString("TL_RENAME_MAT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename material.
        /// </summary>
        internal static string TL_RENAME_MATERIAL_BUTTON {
            get {
                return ResourceManager.GetString("TL_RENAME_MATERIAL_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Render.
        /// </summary>
        internal static string TL_Render {
            get {
                return ResourceManager.GetString("TL_Render", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering.
        /// </summary>
        internal static string TL_Rendering {
            get {
                return ResourceManager.GetString("TL_Rendering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering configuration.
        /// </summary>
        internal static string TL_Rendering_Configuration {
            get {
                return ResourceManager.GetString("TL_Rendering_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering is already started..
        /// </summary>
        internal static string TL_Rendering_is_running {
            get {
                return ResourceManager.GetString("TL_Rendering_is_running", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering time.
        /// </summary>
        internal static string TL_RENDERING_TIME {
            get {
                return ResourceManager.GetString("TL_RENDERING_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera type to render vue (move mode disable).
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_CAMERATYPECOMBOBOX_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_CAMERATYPECOMBOBOX_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display target, position &amp; up orientation.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_COMPASS_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_COMPASS_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view to clipboard.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_COPYVIEW_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_COPYVIEW_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure denoizer technics and quality level.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_DENOIZERBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_DENOIZERBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export view as image and raw data.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_EXPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_EXPORT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure exposition of rendering.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_EXPOSITION_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_EXPOSITION_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display rendering with false color.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_FALSECOLOR_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_FALSECOLOR_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change rendering FOV.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_FOVBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_FOVBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering goal of current rendering.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_GOALCOMBOBOX_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_GOALCOMBOBOX_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure current indicator.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_INDICATORBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_INDICATORBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ascolapse top menu bar.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_MORE_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_MORE_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspend/Resume current rendering.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_RESUMESTOP_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_RESUMESTOP_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of saved camera...
        ///
        ///Click on three dots button to define new camera to add in the list..
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_SAVEDVIEWLIST_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_SAVEDVIEWLIST_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Probes visibles.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_SHOWPROBE_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_SHOWPROBE_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show probe tool.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_SHOWPROBEFORMBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_SHOWPROBEFORMBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target center of scene.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_Target_Center_Scene {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_Target_Center_Scene", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move, Add, Delete, span list of saved view..
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_View_More_Button_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_View_More_Button_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redefine vue front side.
        /// </summary>
        internal static string TL_RENDERING_TOOLBAR_VIEWSMOREBUTTON_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_RENDERING_TOOLBAR_VIEWSMOREBUTTON_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering type.
        /// </summary>
        internal static string TL_Rendering_Type {
            get {
                return ResourceManager.GetString("TL_Rendering_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering type...
        /// </summary>
        internal static string TL_Rendering_Type_dotdot {
            get {
                return ResourceManager.GetString("TL_Rendering_Type_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering windows option.
        /// </summary>
        internal static string TL_Rendering_Windows_Option {
            get {
                return ResourceManager.GetString("TL_Rendering_Windows_Option", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering duration.
        /// </summary>
        internal static string TL_RenderingDuration {
            get {
                return ResourceManager.GetString("TL_RenderingDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering goal.
        /// </summary>
        internal static string TL_RenderingGoal {
            get {
                return ResourceManager.GetString("TL_RenderingGoal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering goal...
        /// </summary>
        internal static string TL_RenderingGoal_DOTDOT {
            get {
                return ResourceManager.GetString("TL_RenderingGoal_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering stability.
        /// </summary>
        internal static string TL_RenderingStability {
            get {
                return ResourceManager.GetString("TL_RenderingStability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering technic.
        /// </summary>
        internal static string TL_RenderingTechnicType {
            get {
                return ResourceManager.GetString("TL_RenderingTechnicType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reorganize windows...
        /// </summary>
        internal static string TL_Reorganise_Windows {
            get {
                return ResourceManager.GetString("TL_Reorganise_Windows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genrerating sky need for this study, a palette file..
        /// </summary>
        internal static string TL_REQUIRED_PALETTE {
            get {
                return ResourceManager.GetString("TL_REQUIRED_PALETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        internal static string TL_Reset {
            get {
                return ResourceManager.GetString("TL_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset exposition.
        /// </summary>
        internal static string TL_Reset_Exposition {
            get {
                return ResourceManager.GetString("TL_Reset_Exposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        internal static string TL_Reset_Modification {
            get {
                return ResourceManager.GetString("TL_Reset_Modification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to reset windows proportion.
        /// </summary>
        internal static string TL_RESET_RENDERING_PROPORTION {
            get {
                return ResourceManager.GetString("TL_RESET_RENDERING_PROPORTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset view position.
        /// </summary>
        internal static string TL_Reset_View_Position {
            get {
                return ResourceManager.GetString("TL_Reset_View_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        internal static string TL_ResetAnalyseColor {
            get {
                return ResourceManager.GetString("TL_ResetAnalyseColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset views for batch (import &amp; export).
        /// </summary>
        internal static string TL_ResetViewsForBatch {
            get {
                return ResourceManager.GetString("TL_ResetViewsForBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolution.
        /// </summary>
        internal static string TL_Resolution {
            get {
                return ResourceManager.GetString("TL_Resolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results directory...
        /// </summary>
        internal static string TL_Results_Directory_dotdot {
            get {
                return ResourceManager.GetString("TL_Results_Directory_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running sky....
        /// </summary>
        internal static string TL_Running_Sky {
            get {
                return ResourceManager.GetString("TL_Running_Sky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overall progress.
        /// </summary>
        internal static string TL_RunningOverallProgressBarLabel {
            get {
                return ResourceManager.GetString("TL_RunningOverallProgressBarLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering progress.
        /// </summary>
        internal static string TL_RunningRenderingProgressBarLabel {
            get {
                return ResourceManager.GetString("TL_RunningRenderingProgressBarLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        internal static string TL_SAB_Refresh {
            get {
                return ResourceManager.GetString("TL_SAB_Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If clear sky issue in rendering, check this case..
        /// </summary>
        internal static string TL_SAFEMODE_TOOLTIP {
            get {
                return ResourceManager.GetString("TL_SAFEMODE_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string TL_Save {
            get {
                return ResourceManager.GetString("TL_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save &amp;&amp; reset rendering.
        /// </summary>
        internal static string TL_Save_and_reset_rendering {
            get {
                return ResourceManager.GetString("TL_Save_and_reset_rendering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save view as &amp; reset currrent.
        /// </summary>
        internal static string TL_Save_And_Reset_View {
            get {
                return ResourceManager.GetString("TL_Save_And_Reset_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as......
        /// </summary>
        internal static string TL_Save_As_DOTDOTDOT {
            get {
                return ResourceManager.GetString("TL_Save_As_DOTDOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save palette.
        /// </summary>
        internal static string TL_Save_Palette {
            get {
                return ResourceManager.GetString("TL_Save_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save palette as.
        /// </summary>
        internal static string TL_Save_Palette_As {
            get {
                return ResourceManager.GetString("TL_Save_Palette_As", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palette saved..
        /// </summary>
        internal static string TL_Save_Palette_Done {
            get {
                return ResourceManager.GetString("TL_Save_Palette_Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save camera.
        /// </summary>
        internal static string TL_Save_view {
            get {
                return ResourceManager.GetString("TL_Save_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save view as.
        /// </summary>
        internal static string TL_Save_View_Point {
            get {
                return ResourceManager.GetString("TL_Save_View_Point", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save colors after auto analysis.
        /// </summary>
        internal static string TL_SaveAnalyseExportColor {
            get {
                return ResourceManager.GetString("TL_SaveAnalyseExportColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palette saved as.
        /// </summary>
        internal static string TL_Saved_Palette {
            get {
                return ResourceManager.GetString("TL_Saved_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving view issue.
        /// </summary>
        internal static string TL_Saving_View_Issue {
            get {
                return ResourceManager.GetString("TL_Saving_View_Issue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scene.
        /// </summary>
        internal static string TL_Scene {
            get {
                return ResourceManager.GetString("TL_Scene", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scene configuration.
        /// </summary>
        internal static string TL_Scene_Configuration {
            get {
                return ResourceManager.GetString("TL_Scene_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scene parameter....
        /// </summary>
        internal static string TL_SceneParameter_DOTDOT {
            get {
                return ResourceManager.GetString("TL_SceneParameter_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scene position.
        /// </summary>
        internal static string TL_ScenePosition {
            get {
                return ResourceManager.GetString("TL_ScenePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a compatible view name files.
        /// </summary>
        internal static string TL_Select_A_Compatible_View_Name_dotdot {
            get {
                return ResourceManager.GetString("TL_Select_A_Compatible_View_Name_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select folder.
        /// </summary>
        internal static string TL_Select_Folder {
            get {
                return ResourceManager.GetString("TL_Select_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select geometry.
        /// </summary>
        internal static string TL_Select_Geometry {
            get {
                return ResourceManager.GetString("TL_Select_Geometry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a compatible meteo file (ENPVRE or EPW)?.
        /// </summary>
        internal static string TL_Select_meteo_file {
            get {
                return ResourceManager.GetString("TL_Select_meteo_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set view name...
        /// </summary>
        internal static string TL_Set_View_Name_dotdot {
            get {
                return ResourceManager.GetString("TL_Set_View_Name_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcuts.
        /// </summary>
        internal static string TL_Shortcuts {
            get {
                return ResourceManager.GetString("TL_Shortcuts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show geometry.
        /// </summary>
        internal static string TL_SHOW_GEOMETRY_BUTTON {
            get {
                return ResourceManager.GetString("TL_SHOW_GEOMETRY_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show others.
        /// </summary>
        internal static string TL_SHOW_OTHERS_GEOMETRY_BUTTON {
            get {
                return ResourceManager.GetString("TL_SHOW_OTHERS_GEOMETRY_BUTTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show probe form.
        /// </summary>
        internal static string TL_Show_Probe_Form {
            get {
                return ResourceManager.GetString("TL_Show_Probe_Form", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show analyse..
        /// </summary>
        internal static string TL_ShowAnalyse {
            get {
                return ResourceManager.GetString("TL_ShowAnalyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skecthup file.
        /// </summary>
        internal static string TL_Sketchup_File {
            get {
                return ResourceManager.GetString("TL_Sketchup_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sketchup localisation.
        /// </summary>
        internal static string TL_SKP_Localisation {
            get {
                return ResourceManager.GetString("TL_SKP_Localisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sky.
        /// </summary>
        internal static string TL_Sky {
            get {
                return ResourceManager.GetString("TL_Sky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sky decorator.
        /// </summary>
        internal static string TL_Sky_Decorator {
            get {
                return ResourceManager.GetString("TL_Sky_Decorator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sky definition.
        /// </summary>
        internal static string TL_Sky_Definition {
            get {
                return ResourceManager.GetString("TL_Sky_Definition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sky type.
        /// </summary>
        internal static string TL_Sky_Type {
            get {
                return ResourceManager.GetString("TL_Sky_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sky type...
        /// </summary>
        internal static string TL_Sky_Type_dotdot {
            get {
                return ResourceManager.GetString("TL_Sky_Type_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skybox creation failed.
        /// </summary>
        internal static string TL_SKYBOX_CREATION_FAILED {
            get {
                return ResourceManager.GetString("TL_SKYBOX_CREATION_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skybox creation ok.
        /// </summary>
        internal static string TL_SKYBOX_CREATION_OK {
            get {
                return ResourceManager.GetString("TL_SKYBOX_CREATION_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skybox path.
        /// </summary>
        internal static string TL_Skybox_Path {
            get {
                return ResourceManager.GetString("TL_Skybox_Path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skybox path...
        /// </summary>
        internal static string TL_Skybox_Path_dotdot {
            get {
                return ResourceManager.GetString("TL_Skybox_Path_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End date migth be after start date.
        /// </summary>
        internal static string TL_SkyGenerationDateStartEndIssue {
            get {
                return ResourceManager.GetString("TL_SkyGenerationDateStartEndIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknow sky generation.
        /// </summary>
        internal static string TL_SkyGenerationDateUnknowMethod {
            get {
                return ResourceManager.GetString("TL_SkyGenerationDateUnknowMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skybox generation issue.
        ///Do you wish to continue ?.
        /// </summary>
        internal static string TL_SkyGenerationIssue {
            get {
                return ResourceManager.GetString("TL_SkyGenerationIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period generation button.
        /// </summary>
        internal static string TL_SkyPeriodGenerationButton {
            get {
                return ResourceManager.GetString("TL_SkyPeriodGenerationButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sky type.
        /// </summary>
        internal static string TL_SKYTYPE {
            get {
                return ResourceManager.GetString("TL_SKYTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SKYTYPE_CLEAR.
        /// </summary>
        internal static string TL_SKYTYPE_CLEAR {
            get {
                return ResourceManager.GetString("TL_SKYTYPE_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SKYTYPE_NONE.
        /// </summary>
        internal static string TL_SKYTYPE_NONE {
            get {
                return ResourceManager.GetString("TL_SKYTYPE_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SKYTYPE_OVERCAST.
        /// </summary>
        internal static string TL_SKYTYPE_OVERCAST {
            get {
                return ResourceManager.GetString("TL_SKYTYPE_OVERCAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SKYTYPE_WEATHER.
        /// </summary>
        internal static string TL_SKYTYPE_WEATHER {
            get {
                return ResourceManager.GetString("TL_SKYTYPE_WEATHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software option.
        /// </summary>
        internal static string TL_Software_Option {
            get {
                return ResourceManager.GetString("TL_Software_Option", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solar radiance.
        /// </summary>
        internal static string TL_Solar_Radiance {
            get {
                return ResourceManager.GetString("TL_Solar_Radiance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solar radiance...
        /// </summary>
        internal static string TL_Solar_Radiance_dotdot {
            get {
                return ResourceManager.GetString("TL_Solar_Radiance_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solar time.
        /// </summary>
        internal static string TL_Solar_Time {
            get {
                return ResourceManager.GetString("TL_Solar_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solar time...
        /// </summary>
        internal static string TL_Solar_Time_dotdot {
            get {
                return ResourceManager.GetString("TL_Solar_Time_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solar time.
        /// </summary>
        internal static string TL_SOLARTIME {
            get {
                return ResourceManager.GetString("TL_SOLARTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to South...
        /// </summary>
        internal static string TL_South_dotdot {
            get {
                return ResourceManager.GetString("TL_South_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify a name to save the main view.
        /// </summary>
        internal static string TL_Specify_a_name_to_save_the_view {
            get {
                return ResourceManager.GetString("TL_Specify_a_name_to_save_the_view", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify new offset for probe grid generation.
        /// </summary>
        internal static string TL_Specify_new_offset_for_probe_grid_generation {
            get {
                return ResourceManager.GetString("TL_Specify_new_offset_for_probe_grid_generation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specular.
        /// </summary>
        internal static string TL_Specular_Material {
            get {
                return ResourceManager.GetString("TL_Specular_Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stability.
        /// </summary>
        internal static string TL_Stability {
            get {
                return ResourceManager.GetString("TL_Stability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stability of.
        /// </summary>
        internal static string TL_Stability_of {
            get {
                return ResourceManager.GetString("TL_Stability_of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stability.
        /// </summary>
        internal static string TL_STABILITY_STR {
            get {
                return ResourceManager.GetString("TL_STABILITY_STR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stand-alone web browser.
        /// </summary>
        internal static string TL_StandAloneBrowserForm {
            get {
                return ResourceManager.GetString("TL_StandAloneBrowserForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard time.
        /// </summary>
        internal static string TL_STANDARD_TIME {
            get {
                return ResourceManager.GetString("TL_STANDARD_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string TL_Start {
            get {
                return ResourceManager.GetString("TL_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start skybox computation.
        /// </summary>
        internal static string TL_Start_compute {
            get {
                return ResourceManager.GetString("TL_Start_compute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start rendering immediatelly after usefull skies generation.
        /// </summary>
        internal static string TL_Start_rendering_immediatly_after_the_generation {
            get {
                return ResourceManager.GetString("TL_Start_rendering_immediatly_after_the_generation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string TL_StartTimestamp {
            get {
                return ResourceManager.GetString("TL_StartTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Static exposition.
        /// </summary>
        internal static string TL_Static_Exposition {
            get {
                return ResourceManager.GetString("TL_Static_Exposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop batch export &amp; come back to desktop ?.
        /// </summary>
        internal static string TL_STOP_BATCH {
            get {
                return ResourceManager.GetString("TL_STOP_BATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicator rendering still running. Stop indicator rendering ?.
        /// </summary>
        internal static string TL_STOP_RUNNING_COMPUTATION {
            get {
                return ResourceManager.GetString("TL_STOP_RUNNING_COMPUTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch rendering &amp; windows decorator.
        /// </summary>
        internal static string TL_Switch_Rendering_Windows_Decorator {
            get {
                return ResourceManager.GetString("TL_Switch_Rendering_Windows_Decorator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Technic type...
        /// </summary>
        internal static string TL_TechnicType_DOTDOT {
            get {
                return ResourceManager.GetString("TL_TechnicType_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty palette available.
        ///
        ///You will not be able do generate sky file.
        ///
        ///Check hard disk palette directory configuration.
        /// </summary>
        internal static string TL_This_is_the_list_of_empty_palette {
            get {
                return ResourceManager.GetString("TL_This_is_the_list_of_empty_palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        internal static string TL_Time {
            get {
                return ResourceManager.GetString("TL_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time zone.
        /// </summary>
        internal static string TL_Time_Zone {
            get {
                return ResourceManager.GetString("TL_Time_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time zone...
        /// </summary>
        internal static string TL_Time_Zone_dotdot {
            get {
                return ResourceManager.GetString("TL_Time_Zone_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TIME_LEFT_ESTIMATION.
        /// </summary>
        internal static string TL_TimeLeftEstimation {
            get {
                return ResourceManager.GetString("TL_TimeLeftEstimation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time limit value for analyses.
        /// </summary>
        internal static string TL_TimeLimitValueForAnalyses {
            get {
                return ResourceManager.GetString("TL_TimeLimitValueForAnalyses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tone mapper.
        /// </summary>
        internal static string TL_TONE_MAPPER {
            get {
                return ResourceManager.GetString("TL_TONE_MAPPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tone mapping technic.
        /// </summary>
        internal static string TL_ToneMappingTechnic {
            get {
                return ResourceManager.GetString("TL_ToneMappingTechnic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tools.
        /// </summary>
        internal static string TL_Tools {
            get {
                return ResourceManager.GetString("TL_Tools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top...
        /// </summary>
        internal static string TL_Top_dotdot {
            get {
                return ResourceManager.GetString("TL_Top_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Translucent.
        /// </summary>
        internal static string TL_Translucent {
            get {
                return ResourceManager.GetString("TL_Translucent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transmittance.
        /// </summary>
        internal static string TL_Transmittance_factor {
            get {
                return ResourceManager.GetString("TL_Transmittance_factor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transparent.
        /// </summary>
        internal static string TL_Transparent {
            get {
                return ResourceManager.GetString("TL_Transparent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tutorial.
        /// </summary>
        internal static string TL_Tutorial {
            get {
                return ResourceManager.GetString("TL_Tutorial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UGP.
        /// </summary>
        internal static string TL_UGP {
            get {
                return ResourceManager.GetString("TL_UGP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UGR.
        /// </summary>
        internal static string TL_UGR {
            get {
                return ResourceManager.GetString("TL_UGR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        internal static string TL_Undefined {
            get {
                return ResourceManager.GetString("TL_Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo.
        /// </summary>
        internal static string TL_Undo_Camera_Move {
            get {
                return ResourceManager.GetString("TL_Undo_Camera_Move", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string TL_Unknown {
            get {
                return ResourceManager.GetString("TL_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update project data file.
        /// </summary>
        internal static string TL_Update_Project_Data_File {
            get {
                return ResourceManager.GetString("TL_Update_Project_Data_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update project format.
        /// </summary>
        internal static string TL_UpdateProject {
            get {
                return ResourceManager.GetString("TL_UpdateProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use grid as main views.
        /// </summary>
        internal static string TL_UseProbesAsView {
            get {
                return ResourceManager.GetString("TL_UseProbesAsView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find configuration file,
        ///try deleting UserConfiguration.xml from root exe folder and then restart CALROREX.
        /// </summary>
        internal static string TL_USER_CONFIG_ERROR {
            get {
                return ResourceManager.GetString("TL_USER_CONFIG_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use simplified DGP computation (for surface modeler).
        /// </summary>
        internal static string TL_UseSimplifiedDGPComputationValue {
            get {
                return ResourceManager.GetString("TL_UseSimplifiedDGPComputationValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validate.
        /// </summary>
        internal static string TL_Validate {
            get {
                return ResourceManager.GetString("TL_Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value already .
        /// </summary>
        internal static string TL_Value_already_exist {
            get {
                return ResourceManager.GetString("TL_Value_already_exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VCP.
        /// </summary>
        internal static string TL_VCP {
            get {
                return ResourceManager.GetString("TL_VCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical FOV.
        /// </summary>
        internal static string TL_Vertical_FOV {
            get {
                return ResourceManager.GetString("TL_Vertical_FOV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical FOV...
        /// </summary>
        internal static string TL_Vertical_FOV_dot_dot {
            get {
                return ResourceManager.GetString("TL_Vertical_FOV_dot_dot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        internal static string TL_View {
            get {
                return ResourceManager.GetString("TL_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View data successfully exported.
        /// </summary>
        internal static string TL_VIEW_EXPORT_DONE {
            get {
                return ResourceManager.GetString("TL_VIEW_EXPORT_DONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View exposition.
        /// </summary>
        internal static string TL_View_Exposition {
            get {
                return ResourceManager.GetString("TL_View_Exposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Views help / tutorial.
        /// </summary>
        internal static string TL_View_Help {
            get {
                return ResourceManager.GetString("TL_View_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Name.
        /// </summary>
        internal static string TL_View_Name {
            get {
                return ResourceManager.GetString("TL_View_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Views.
        /// </summary>
        internal static string TL_Views {
            get {
                return ResourceManager.GetString("TL_Views", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Views configuration.
        /// </summary>
        internal static string TL_Views_Configuration {
            get {
                return ResourceManager.GetString("TL_Views_Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible.
        /// </summary>
        internal static string TL_Visible {
            get {
                return ResourceManager.GetString("TL_Visible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible geometry.
        /// </summary>
        internal static string TL_VISIBLE_GEOMETRY {
            get {
                return ResourceManager.GetString("TL_VISIBLE_GEOMETRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wating....
        /// </summary>
        internal static string TL_WatingForm {
            get {
                return ResourceManager.GetString("TL_WatingForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weather file.
        /// </summary>
        internal static string TL_Weather_File {
            get {
                return ResourceManager.GetString("TL_Weather_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fatal error in weather file.
        /// </summary>
        internal static string TL_WEATHER_FILE_ERROR {
            get {
                return ResourceManager.GetString("TL_WEATHER_FILE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weather file hasn&apos;t enought data. Moving to an HOSKY definition..
        /// </summary>
        internal static string TL_WEATHER_FILE_NO_DATA {
            get {
                return ResourceManager.GetString("TL_WEATHER_FILE_NO_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to West...
        /// </summary>
        internal static string TL_West_dotdot {
            get {
                return ResourceManager.GetString("TL_West_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Where to buy.
        /// </summary>
        internal static string TL_WHERE_TO_BUY {
            get {
                return ResourceManager.GetString("TL_WHERE_TO_BUY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window size.
        /// </summary>
        internal static string TL_Width {
            get {
                return ResourceManager.GetString("TL_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window size...
        /// </summary>
        internal static string TL_Width_DOTDOT {
            get {
                return ResourceManager.GetString("TL_Width_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window.
        /// </summary>
        internal static string TL_Window {
            get {
                return ResourceManager.GetString("TL_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window parameter....
        /// </summary>
        internal static string TL_WindowParameter_DOTDOT {
            get {
                return ResourceManager.GetString("TL_WindowParameter_DOTDOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows.
        /// </summary>
        internal static string TL_Windows {
            get {
                return ResourceManager.GetString("TL_Windows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows height...
        /// </summary>
        internal static string TL_Windows_Height_dotdot {
            get {
                return ResourceManager.GetString("TL_Windows_Height_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows width...
        /// </summary>
        internal static string TL_Windows_Width_dotdot {
            get {
                return ResourceManager.GetString("TL_Windows_Width_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        internal static string TL_Yes {
            get {
                return ResourceManager.GetString("TL_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zenith brightness.
        /// </summary>
        internal static string TL_Zenith_Brithness {
            get {
                return ResourceManager.GetString("TL_Zenith_Brithness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zenith brightness...
        /// </summary>
        internal static string TL_Zenith_Brithness_dotdot {
            get {
                return ResourceManager.GetString("TL_Zenith_Brithness_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom...
        /// </summary>
        internal static string TL_Zoom_dotdot {
            get {
                return ResourceManager.GetString("TL_Zoom_dotdot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap views {
            get {
                object obj = ResourceManager.GetObject("views", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap views_other {
            get {
                object obj = ResourceManager.GetObject("views_other", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WindowProbe {
            get {
                object obj = ResourceManager.GetObject("WindowProbe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
