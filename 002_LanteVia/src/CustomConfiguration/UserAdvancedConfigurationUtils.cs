/*
 * Keeps the user's probe grid settings (grid type, direction, and a list of height offsets with
 * one selected) and saves them as indented JSON with Newtonsoft.Json at the path given to the
 * constructor. The constructor only builds the defaults, and UserConfiguration stays null until
 * LoadConfigutation or ResetToDefault assigns it. LoadConfigutation reads and deserializes the
 * whole file. If anything in that throws, it shows a translated pop-up and falls back to
 * ResetToDefault, which copies the defaults into UserConfiguration and writes them to the file, so
 * the next load finds valid JSON.
 */
using LanteVia.Properties;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using IBRenderLib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace LanteVia.CustomConfiguration
{
    public class ProbeOffsetSection
    {
        public string Caption { get; set; }
        public float OffsetValue { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so Newtonsoft.Json builds this type through this
        /// one when loading, matching the JSON property names to the caption and offsetValue
        /// parameters.
        /// </summary>
        public ProbeOffsetSection(string caption, float offsetValue)
        {
            Caption = caption;
            OffsetValue = offsetValue;
        }
    }

    public class ProbeGridOffsetConfiguration
    {
        public int SelectedIndex { get; set; }
        public List<ProbeOffsetSection> OffsetArray { get; set; }

        public ProbeGridOffsetConfiguration()
        {
            OffsetArray = new List<ProbeOffsetSection>();
            SelectedIndex = 0;
        }

        /// <summary>
        /// Example: with offsets 0, 0.75 and 0.80, adding 0.78 sorts the list to 0, 0.75, 0.78,
        /// 0.80. The loop counts index 0, 1, 2 and stops at 2, which becomes both SelectedIndex and
        /// the return value.
        /// </summary>
        public int AddElement(ProbeOffsetSection element)
        {
            int index = -1;

            OffsetArray.Add(element);
            OffsetArray.Sort((x, y) => x.OffsetValue.CompareTo(y.OffsetValue));

            foreach (ProbeOffsetSection offsetConfig in OffsetArray)
            {
                index++;
                // Matching uses exact float equality. If an equal offset was already present, the
                // index of the first entry holding that value is returned, and that entry may be
                // the older element.
                if (offsetConfig.OffsetValue == element.OffsetValue)
                    break;
            }

            SelectedIndex = index;
            return index;
        }
    }
    public class UserConfiguration
    {
        public M_PROBE_GENERATION_GRID ProbeGridType { get; set; }
        public M_PROBE_DIR ProbeGridDirection { get; set; }
        public ProbeGridOffsetConfiguration ProbeGridOffsetConfiguration { get; set; }
    }

    public class UserAdvancedConfigurationUtils
    {
        public UserConfiguration UserConfiguration { get; set; }
        public UserConfiguration DefaultConfiguration { get; }

        private string _configFilePath;

        public UserAdvancedConfigurationUtils(string configFilePath)
        {
            _configFilePath = configFilePath;

            #region Default configuration settings
            DefaultConfiguration = new UserConfiguration();
            DefaultConfiguration.ProbeGridType = M_PROBE_GENERATION_GRID.M_PROBE_GENERATION_GRID_16x9;
            DefaultConfiguration.ProbeGridDirection = M_PROBE_DIR.M_PROBE_DIR_DEVANT;
            DefaultConfiguration.ProbeGridOffsetConfiguration = new ProbeGridOffsetConfiguration();

            // The seven defaults below are added already in ascending order, the order AddElement
            // keeps, and index 0 selects the 0.00 m entry.
            DefaultConfiguration.ProbeGridOffsetConfiguration.SelectedIndex = 0;

            DefaultConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Add(new ProbeOffsetSection("0.00 m", 0.0f));
            DefaultConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Add(new ProbeOffsetSection("0.75 m", 0.75f));
            DefaultConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Add(new ProbeOffsetSection("0.80 m", 0.80f));
            DefaultConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Add(new ProbeOffsetSection("EN17037 0.85 m", 0.85f));
            DefaultConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Add(new ProbeOffsetSection("0.90 m", 0.90f));
            DefaultConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Add(new ProbeOffsetSection("1.00 m", 1.00f));
            DefaultConfiguration.ProbeGridOffsetConfiguration.OffsetArray.Add(new ProbeOffsetSection("1.10 m", 1.10f));
            #endregion Default configuration settings
        }


        #region Load/Save configuration

        public void LoadConfigutation()
        {
            try
            {
                string jsonString = "";

                // A failure here, such as a missing file, ends in the same catch block as a JSON
                // error.
                using (StreamReader sr = new StreamReader(_configFilePath))
                {
                    jsonString = sr.ReadToEnd();
                }

                this.UserConfiguration = JsonConvert.DeserializeObject<UserConfiguration>(jsonString);
            }
            catch (Exception)
            {
                MultiLanguageTool multiLanguage = MultiLanguageTool.GetInstance();
                PopUp pop = new PopUp();
                string textError = multiLanguage.GetTranslateMsg(Resources.TL_USER_CONFIG_ERROR);
                pop.Text = multiLanguage.GetTranslateMsg(Resources.TL_Close);
                pop.Label.Text = textError;
                pop.OkButton.Text = multiLanguage.GetTranslateMsg(Resources.TL_OK);
                pop.ShowDialog();

                // The pop-up is modal, so the reset and the rewrite of the file happen only after
                // the user closes it.
                ResetToDefault();
            }
        }

        public void SaveConfigutation()
        {
            string jsonString = "";
            jsonString = JsonConvert.SerializeObject(this.UserConfiguration, Formatting.Indented);
            // A StreamWriter opened with only a path replaces any existing content of the file.
            using (StreamWriter sw = new StreamWriter(_configFilePath))
            {
                sw.Write(jsonString);
            }
        }
        #endregion Load/Save configuration

        public void ResetToDefault()
        {
            // Assigns a copy of the defaults, so later edits to UserConfiguration leave
            // DefaultConfiguration as it was built.
            this.UserConfiguration = JsonConvert.DeserializeObject<UserConfiguration>(JsonConvert.SerializeObject(DefaultConfiguration));
            // Writing the copy back means a file that failed to load is overwritten with the
            // defaults.
            SaveConfigutation();
        }
    }
}
