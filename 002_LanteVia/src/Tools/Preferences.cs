/*
 * Resolves the per-version preference folder once, through a lazily created shared instance, and
 * prepares it: the folder is created if absent. The ExportAnalyser folder under the Resources
 * directory beside the executable is copied into it when that copy is missing. The paths are fixed
 * at construction and exposed read-only.
 */
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using System.IO;
using System.Windows.Forms;

namespace LanteVia.Tools
{
    /// <summary>
    /// Singleton
    /// </summary>
    public class Preferences
    {
        private string _preferenceFolder;
        public string PreferenceFolder
        {
            get
            {
                return _preferenceFolder;
            }
        }

        private string _analyserFolder;
        public string AnalyserFolder
        {
            get
            {
                return _analyserFolder;
            }
        }

        private static Preferences _instance;
        public static Preferences GetInstance()
        {
            if (_instance == null)
            {
                _instance = new Preferences();
            }
            return _instance;
        }
        private Preferences()
        {
            string currentPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string analyserFolder = currentPath + @"\Resources\ExportAnalyser";

            // The preference folder is INSTANT_VERSION nested under INSTANT_FOLDER, and the
            // analyser copy lives inside it.
            _preferenceFolder = Path.Combine(Data.INSTANT_FOLDER, Data.INSTANT_VERSION);

            _analyserFolder = Path.Combine(_preferenceFolder, @"ExportAnalyser");

            if (!Directory.Exists(_preferenceFolder))
            {
                Directory.CreateDirectory(_preferenceFolder);
            }

            // Only a missing target triggers the copy; an existing folder, even a partly filled
            // one, is never refreshed.
            if (!Directory.Exists(_analyserFolder))
            {
                PathTools.CopyFolder(analyserFolder, _analyserFolder);
            }
        }
    }
}
