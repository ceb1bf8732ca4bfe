/*
 * Loads the application's translations from its embedded resources and applies the selected
 * culture across the program. One lazily created instance reads the invariant resource set once.
 * Entries whose key contains the culture prefix fill the culture map, entries with the translate
 * prefix fill the default keyword map, and one resource holding a semicolon table is split into a
 * dictionary per culture. The current culture is then read from the application config file. Every
 * change of culture pushes translated text into the render library's text table and calls
 * Translate on each form in the shared form list.
 */
using IBRenderLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Resources;
using ConfigLanguage = LanteVia.Properties.Resources;

namespace LanteVia.Tools.MultiLanguage
{
    public class MultiLanguageTool
    {
        /// <summary>
        /// Created by the first GetInstance call and kept for the life of the process; nothing in
        /// this class resets it.
        /// </summary>
        private static MultiLanguageTool _instance;
        /// <summary>
        /// Maps a resource key containing the culture prefix to a culture name. Those culture names
        /// are the keys of _allLanguageResrrouce and the values _actualCulture is meant to take.
        /// </summary>
        private Dictionary<string, string> _availableCulture;
        private string _actualCulture;
        /// <summary>
        /// Maps a resource key with the translate prefix to its default text. GetTranslateMsg falls
        /// back to this when the current culture has no entry.
        /// </summary>
        private Dictionary<string, string> _translateKeyWordList;
        /// <summary>
        /// Maps a culture name to a dictionary from the first column of the multilingual table to
        /// that culture's column. It is filled once by PostInitializeLangData.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _allLanguageResrrouce;

        private static String RESX_CULTURE_PREFIX
        {
            get
            {
                return "CULTURE_";
            }
        }
        private static String RESX_TRANSLATE_PREFIX
        {
            get
            {
                return "TL_";
            }
        }
        private static String RESX_MULTILINGUAL_FILENAME
        {
            get
            {
                return "multilingual";
            }
        }




        /// <summary>
        /// The first call runs the whole constructor, including reading the config file and
        /// retranslating open forms. Every later call returns that same object.
        /// </summary>
        public static MultiLanguageTool GetInstance()
        {
            if (_instance == null)
            {
                _instance = new MultiLanguageTool();
            }

            return _instance;
        }

        public Dictionary<string, string> AvailableCulture
        {
            get
            {
                return _availableCulture;
            }

            set
            {
                _availableCulture = value;
            }
        }

        public string ActualCulture
        {
            get
            {
                return _actualCulture;
            }

            set
            {
                _actualCulture = value;
            }
        }

        public Dictionary<string, string> TranslateKeyWordList
        {
            get
            {
                return _translateKeyWordList;
            }

            set
            {
                _translateKeyWordList = value;
            }
        }

        private MultiLanguageTool()
        {
            // Only the invariant resource set is read, with no fallback to parent cultures. If it
            // comes back null, all three maps stay empty, _actualCulture stays empty and no
            // culture is applied.
            var defaultCultureValues = ConfigLanguage.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, false, false);
            // Placeholder whose key "0" never equals the file-name resource key. The check after
            // the loop therefore passes only if the loop really found that entry.
            DictionaryEntry multiLangFileEntry = new DictionaryEntry(0, 0);

            _actualCulture = "";
            _availableCulture = new Dictionary<string, string>();
            _translateKeyWordList = new Dictionary<string, string>();
            _allLanguageResrrouce = new Dictionary<string, Dictionary<string, string>>();


            if (defaultCultureValues != null)
            {
                // keys from ressource generated files has the following format : (KeyName)
                //Import all translatable data
                foreach (DictionaryEntry entry in defaultCultureValues)
                {
                    string entryKey = entry.Key.ToString();

                    // at this point we dont have file available to set current culture
                    // needed for default message translation
                    if (entryKey.Contains(RESX_CULTURE_PREFIX))
                    {
                        // Keys are matched with Contains, not as a prefix. The culture test runs
                        // first, so a key holding both prefixes becomes a culture. Both Add
                        // helpers throw on a repeated key.
                        AddNewCulture(entryKey, entry.Value.ToString());
                    }
                    else if (entryKey.Contains(RESX_TRANSLATE_PREFIX))
                    {
                        AddNewTranslateKeyWord(entryKey, entry.Value.ToString());
                    }
                    else if (entryKey == RESX_MULTILINGUAL_FILENAME)
                    {
                        multiLangFileEntry = entry;
                    }
                }

                // load ram from file
                if (multiLangFileEntry.Key.ToString() == RESX_MULTILINGUAL_FILENAME)
                {
                    // The table has to be parsed after the loop because it creates one dictionary
                    // per culture already gathered in _availableCulture.
                    PostInitializeLangData(multiLangFileEntry);
                }
                // Runs even when no table was found; GetTranslateMsg then answers from the keyword
                // map.
                ChangeCultureFromConfigFile();
            }
        }
        
        // nedded because reading from resx need standard encoding
        private void PostInitializeLangData(DictionaryEntry fileEntry)
        {
            // Line endings are normalised to \n first. The value is then split on a quote,
            // newline, quote sequence, so each row is expected to be wrapped in double quotes; the
            // outer quotes left on the first and last rows are stripped by the Replace calls
            // below. Example: header "key;en-US;fr-FR" followed by row "data;data;donné" gives
            // ["en-US"]["data"] = "data" and ["fr-FR"]["data"] = "donné".
            string[] separator = { "\"\n\"" };
            string[] text;
            string[] suffixName;
            string[] values;

            int iter = 0;
            int size;
            int keysize;


            // empty value lead to crash( occur when generating data)
            text = fileEntry.Value.ToString().Replace("\r\n","\n").Split(separator, StringSplitOptions.None);
            // Header row: column 0 labels the key column and is skipped. Every other column name,
            // with quotes removed, must equal a culture name in _availableCulture. Otherwise the
            // dictionary lookup below throws KeyNotFoundException, which nothing here catches, so
            // it leaves the constructor.
            suffixName = text[0].Split(';');
            //create all language resource
            foreach (var item in _availableCulture)
            {
                _allLanguageResrrouce.Add(item.Value, new Dictionary<string, string>());
            }

            // sort after language
            size = text.Count();
            // The pre-increment starts at index 1, so the header row is not treated as data.
            while((iter = iter + 1) < size)
            {
                // get "lang1;lang2;lang3;lang4"
                string line = text[iter];
                values = line.Split(';');
                keysize = values.Count();
                int keyiter=0;

                //then add equivalence 
                // => "data;dato;donné;data"
                // =>[data]=>  "data"
                while ((keyiter = keyiter + 1) < keysize)
                {
                    // keyiter also starts at 1, so values[0] serves as the key for every culture
                    // column. A row with more columns than the header throws
                    // IndexOutOfRangeException, and a repeated key within one culture throws
                    // ArgumentException. A row with fewer columns just leaves the remaining
                    // cultures without that key.
                    _allLanguageResrrouce[(suffixName[keyiter].Replace("\"", ""))].Add(values[0].Replace("\"", ""), values[keyiter].Replace("\"", ""));
                }
            }
        }
        
        private void AddNewCulture(string key,string value)
        {
            _availableCulture.Add(key, value);
        }
        private void AddNewTranslateKeyWord(string key, string value)
        {
            _translateKeyWordList.Add(key, value);
        }
        /// <summary>
        /// Takes a culture-prefixed resource key, not a culture name. On a match it sets the
        /// current culture and retranslates, but it does not write the config file. An unknown key
        /// changes nothing and returns false.
        /// </summary>
        public bool ChangeCultureFromKey(string culture)
        {
            if (_availableCulture.Keys.Contains(culture))
            {
                _actualCulture = _availableCulture[culture];
                InitializeLanguageDataToAllOpenForm();
                return true;
            }
            return false;
        }
        // use this method only if SURE that the value exist !!!
        // First method to be called in mainForm
        public bool ChangeCultureFromConfigFile()
        {
            // In design mode nothing is read and true is still returned.
            if (!ApplicationTool.IsInDesignMode())
            {
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = Data.APP_CONFIG_PATH };
                var configFile = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                // The appSettings key is the value of the CONFIG_LANGUAGE resource, and the
                // setting's value is used without checking it against _availableCulture. An
                // unknown name makes every GetTranslateMsg fall back, and a missing setting makes
                // Settings[...] null, so .Value throws.
                var configElement = configFile.AppSettings.Settings[ConfigLanguage.CONFIG_LANGUAGE].Value;
                _actualCulture = configElement;

                InitializeLanguageDataToAllOpenForm();
            }
            return true;
        }
        /// <summary>
        /// Takes a culture name, meaning a value of _availableCulture. Unlike ChangeCultureFromKey,
        /// it also sets the thread culture and saves the choice to Data.APP_CONFIG_PATH, so
        /// ChangeCultureFromConfigFile restores it on the next start.
        /// </summary>
        public bool ChangeCultureFromValue(string culture)
        {
            if (_availableCulture.Values.Contains(culture))
            {
                var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = Data.APP_CONFIG_PATH };
                var configFile = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                CultureInfo cultureInfo;
                // Example: if "en-EN" is rejected, the text before the first dash, "en", is used.
                // A name the second constructor also rejects throws to the caller.
                try { cultureInfo = new CultureInfo(culture); }
                catch (CultureNotFoundException) { cultureInfo = new CultureInfo(culture.Split('-')[0]); } // Mono has no "en-EN": its language alone
                // Only the calling thread's culture changes; other threads keep theirs.
                System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
                System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;


                _actualCulture = culture;
                configFile.AppSettings.Settings[ConfigLanguage.CONFIG_LANGUAGE].Value = _actualCulture;
                // Modified mode writes only the changed setting. The save happens before the forms
                // are retranslated.
                configFile.Save(ConfigurationSaveMode.Modified);
                InitializeLanguageDataToAllOpenForm();
                return true;
            }
            return false;
        }
        public string GetTranslateMsg(string msgKey)
        {
            string message = "";

            try
            {
                // A missing culture or key returns the key's own text, or the key itself, instead of
                // throwing.
                message = _allLanguageResrrouce[_actualCulture][msgKey];
            }
            catch (Exception )
            {
                // The fallback looks msgKey up among the translate-prefixed resource names. If it
                // is not found, the key text itself is shown.
                message = _translateKeyWordList.ContainsKey(msgKey) ? _translateKeyWordList[msgKey] : msgKey;
            }

            return message;
        }

        public void InitializeLanguageDataToAllOpenForm()
        {

            // Walks M_TLDATA values 0 through 130. For each one, the library supplies the lookup
            // key and receives the translated text back.
            int iter = -1;
            int keyCount = 131;
            while ((iter = iter + 1) < keyCount)
            {
                var key = IBTLConstante.GetDataKey((M_TLDATA)iter);
                string translation = GetTranslateMsg(key);
                IBTLConstante.TranslateData((M_TLDATA)iter,translation);
            }


            // After the library table is updated, each form in Data.CALROREXFormList refreshes its
            // own text.
            foreach (var item in Data.CALROREXFormList)
            {
                item.Translate();
            }
        }

    }
}
