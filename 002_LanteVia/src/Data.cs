using LanteVia.CustomConfiguration;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.IndicatorView;
using LanteVia.Vue.Language;
using LanteVia.Vue.Main;
using LanteVia.Vue.Material;
using LanteVia.Vue.Option;
using LanteVia.Vue.Option.Software;
using LanteVia.Vue.PaletteView;
using LanteVia.Vue.ProbeView;
using LanteVia.Vue.RenderingViews;
using IBRenderLib;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanteVia
{
    /// <summary>
    /// Program-wide state: the shared forms, the engine wrappers, the engine flags, the
    /// application configuration (at APP_CONFIG_PATH) and the licence.
    /// </summary>
    public static class Data
    {
        /// <summary>
        /// Names of the console modes; None is the GUI mode.
        /// </summary>
        public static class EmContextConsoleMode
        {
            public const MODE None = MODE.MODE_GUI;
        }

        public static readonly string INSTANT_FOLDER = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanteVia");
        public const string INSTANT_VERSION = "1.0";
        public static readonly string APP_CONFIG_PATH = Path.Combine(INSTANT_FOLDER, INSTANT_VERSION, "LanteVia.config");
        public static readonly string CEFSHARP_CACHE_PATH = Path.Combine(INSTANT_FOLDER, INSTANT_VERSION, "CefSharpCache");

        private const string EXPOSITION_SECTION = "expositionTrackBarSteps";
        /// <summary>
        /// The recent list is kept in one appSettings value, oldest first: "path|name;path|name".
        /// A path cannot hold '|', so each entry is split at its first '|'.
        /// </summary>
        private const string CONFIG_RECENT_PROJECTS = "recentProjects";
        private const string CONFIG_REGISTER_ID = "registerId";
        private const string CONFIG_REGISTER_KEY = "registerKey";

        /* Shared forms */
        public static List<CALROREXForm> CALROREXFormList = new List<CALROREXForm>();
        public static List<RenderingViewForm> RenderingViewFormList = new List<RenderingViewForm>();
        public static ProbeViewForm ProbeViewForm;
        public static PaletteForm PaletteForm;
        public static IndicatorViewForm IndicatorViewForm;
        public static LoadingForm LoadingForm;
        public static BatchLoadingForm BatchLoadingForm;
        public static BatchGenerationForm BatchGenerationForm;
        public static OptionForm OptionForm;
        public static MaterialManagerForm MaterialManagerForm;
        public static SoftwareOptionForm SoftwareOptionForm;
        public static LanguageForm LanguageForm;
        public static AddView AddViewForm;
        public static BrowserForm BrowserForm;

        /// <summary>
        /// The MainView is built on first use; its constructor registers it as the instance.
        /// </summary>
        public static MainView MainForm
        {
            get { return MainView.GetInstance() ?? new MainView(); }
        }

        /* Engine wrappers */
        public static DaoManipulator DaoManipulator { get { return DaoManipulator.GetInstance(); } }
        public static EngineBridge EngineBridge { get { return EngineBridge.GetInstance(); } }
        public static ProbeEngineWrapper ProbeEngineWrapper { get { return ProbeEngineWrapper.GetInstance(); } }
        public static BaseDataRepresentation BaseDataRepresentation { get { return BaseDataRepresentation.GetInstance(); } }
        public static ViewWrapper ViewsWrapper { get { return ViewWrapper.GetInstance(); } }
        public static FileParser FileParser { get { return FileParser.GetInstance(); } }

        /* Engine flags, shared between the UI and the engine bridge thread */
        public static volatile bool RenderingStopAsked;
        public static volatile bool EnginePaused;
        public static volatile bool CompleteEngineStopAsked;
        public static volatile bool KillProgramDetected;
        public static volatile BATCHSTEP BatchStep = BATCHSTEP.BATCHSTEP_NONE;
        public static int RenderingBaseWidth = -1;
        public static int RenderingBaseHeight = -1;
        /// <summary>
        /// The rendering toolbar's designed width (RenderingToolBar.Designer.cs): a narrower view
        /// makes its controls overlap.
        /// </summary>
        public static int MinimumRenderingWidth = 887;

        public static MODE ConsoleMode = MODE.MODE_GUI;
        public static string ProjectFilename = "";
        public static string BatchFilename = "";
        public static Color EnableColor = Color.LightGreen;

        /* Configuration */
        public static List<ExpositionTrackBarStep> ExpositionTrackbarStepList = new List<ExpositionTrackBarStep>();
        public static UserAdvancedConfigurationUtils AdvanceUserConfig;
        public static List<KeyValuePair<string, string>> LastOpenProjectList = new List<KeyValuePair<string, string>>();

        private static bool _safeMode;
        private static string _weatherFilePath = "";

        /// <summary>
        /// Weather file folder from the configuration, relative to the executable; empty means
        /// the DAO path (see PathTools.GetWeatherPath).
        /// </summary>
        public static string WeatherFilePath
        {
            get { return _weatherFilePath; }
        }

        /// <summary>
        /// Setting it also writes failSafeMode to the configuration.
        /// </summary>
        public static bool SafeMode
        {
            get { return _safeMode; }
            set
            {
                SetSafeModeWithoutUpdatingAppConf(value);
                SaveAppSetting(Resources.CONFIG_SAFE_MODE, value.ToString());
            }
        }

        public static void SetSafeModeWithoutUpdatingAppConf(bool value)
        {
            _safeMode = value;
            BaseDataRepresentation.SetSafeMode(value);
        }

        /* Licence */
        public static string RegisterID = "";
        public static string RegisterKey = "";
        public static bool ValidLicense;

        /// <summary>
        /// Asks the licence server about RegisterID / RegisterKey and tells the engine the answer.
        /// A valid registration is stored in the configuration for the next start.
        /// </summary>
        public static void InitialiseLicense()
        {
            ValidLicense = LicenseServer.LicenseCheck.IsValid(RegisterID, RegisterKey);
            BaseDataRepresentation.SetLicense(ValidLicense);
            if (ValidLicense)
            {
                SaveAppSetting(CONFIG_REGISTER_ID, RegisterID);
                SaveAppSetting(CONFIG_REGISTER_KEY, RegisterKey);
            }
        }

        /// <summary>
        /// Reads the registration stored in the configuration, if any, and checks it.
        /// </summary>
        public static void TryInitialiseLicenseFromRegister()
        {
            KeyValueConfigurationCollection settings = OpenConfiguration().AppSettings.Settings;
            RegisterID = settings[CONFIG_REGISTER_ID]?.Value ?? "";
            RegisterKey = settings[CONFIG_REGISTER_KEY]?.Value ?? "";
            InitialiseLicense();
        }

        /// <summary>
        /// Puts the shipped configuration in place at first start, then reads it.
        /// </summary>
        public static void Initialize(MODE mode)
        {
            ConsoleMode = mode;

            if (!File.Exists(APP_CONFIG_PATH))
            {
                string shippedConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "LanteVia.config");
                Directory.CreateDirectory(Path.GetDirectoryName(APP_CONFIG_PATH));
                File.Copy(shippedConfig, APP_CONFIG_PATH);
            }

            Configuration configuration = OpenConfiguration();
            KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;

            _safeMode = bool.Parse(settings[Resources.CONFIG_SAFE_MODE].Value);
            _weatherFilePath = settings[Resources.CONFIG_WEATHERFILEPATH].Value;
            LastOpenProjectList = new List<KeyValuePair<string, string>>();
            foreach (string entry in (settings[CONFIG_RECENT_PROJECTS]?.Value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = entry.IndexOf('|');
                if (separator >= 0)
                    LastOpenProjectList.Add(new KeyValuePair<string, string>(entry.Substring(0, separator), entry.Substring(separator + 1)));
            }

            // Built before any CALROREXForm exists: its constructor reads the language from the
            // configuration and translates every registered form, which needs the instance.
            MultiLanguageTool.GetInstance();

            var section = (RegisterExpositionConfigSection)configuration.GetSection(EXPOSITION_SECTION);
            ExpositionTrackbarStepList = section.Instances.Cast<ExpositionTrackBarStep>().ToList();

            string userConfigPath = Path.Combine(Path.GetDirectoryName(APP_CONFIG_PATH), Resources.CONFIG_ADVANCEUSERCONFIGURATION);
            AdvanceUserConfig = new UserAdvancedConfigurationUtils(userConfigPath);
            if (File.Exists(userConfigPath))
                AdvanceUserConfig.LoadConfigutation();
            else
                AdvanceUserConfig.ResetToDefault();

            BaseDataRepresentation.SetSafeMode(_safeMode);
        }

        public static void SaveOptionnalConfiguration()
        {
            AdvanceUserConfig.SaveConfigutation();
        }

        /* Recent projects */

        /// <summary>
        /// Adds the loaded project (Data.ProjectFilename) under the given display name as the
        /// newest entry.
        /// </summary>
        public static void PushProjectFiletoRecentList(string projectName)
        {
            LastOpenProjectList.RemoveAll(item => item.Key == ProjectFilename);
            LastOpenProjectList.Add(new KeyValuePair<string, string>(ProjectFilename, projectName));
            SaveRecentList();
        }

        public static void RemoveFileFromProjectRecentList(string filePath)
        {
            LastOpenProjectList.RemoveAll(item => item.Key == filePath);
            SaveRecentList();
        }

        private static void SaveRecentList()
        {
            SaveAppSetting(CONFIG_RECENT_PROJECTS, string.Join(";", LastOpenProjectList.Select(item => item.Key + "|" + item.Value)));
        }

        /* Shared form helpers */

        public static void ShowProbeForm() { MainForm.ShowProbeForm(); }
        public static void ShowPaletteForm() { MainForm.ShowPaletteForm(); }
        public static void ShowIndicatorForm() { MainForm.ShowIndicatorForm(); }

        /// <summary>
        /// Ctrl+Z / Ctrl+Y (camera undo / redo) are the Ctrl shortcuts of the rendering views;
        /// from any window they go to the last selected view.
        /// </summary>
        public static void ManageGlobalKeyboardShortcutKeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Z || e.KeyCode == Keys.Y) && RenderingViewForm.LastOpenForm != null)
                RenderingViewForm.LastOpenForm.RenderingControl.RenderingControl.SendKeyUpInformation(e);
        }

        public static void ManageGlobalKeyboardShortcutKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Z || e.KeyCode == Keys.Y) && RenderingViewForm.LastOpenForm != null)
                RenderingViewForm.LastOpenForm.RenderingControl.RenderingControl.SendKeyDownInformation(e);
        }

        public static void LogInfo()
        {
            LoggerWrapper.PushLog(M_LOGTYPE.INFO, "version " + INSTANT_VERSION + ", project " + ProjectFilename + ", batch " + BatchFilename
                + ", safe mode " + SafeMode + ", licence " + ValidLicense);
        }

        /* Configuration file */

        private static Configuration OpenConfiguration()
        {
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = APP_CONFIG_PATH }, ConfigurationUserLevel.None);
        }

        private static void SaveAppSetting(string key, string value)
        {
            Configuration configuration = OpenConfiguration();
            KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
            if (settings[key] == null)
                settings.Add(key, value);
            else
                settings[key].Value = value;
            configuration.Save(ConfigurationSaveMode.Modified);
        }
    }
}
