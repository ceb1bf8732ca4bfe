using LanteVia.Tools;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace LanteVia.Vue.Main
{
    /// <summary>
    /// Colour limits of the batch result analyser, read from and written to its script files in
    /// Preferences.AnalyserFolder. A file holds four declarations, e.g. for parameter.js:
    /// <code>
    /// var CDGPNOK = 0.45;
    /// var CDGPEXCEED = 0.05;
    /// var CDGPStepValueAndColor = { "0.35": 'rgb(0,176,80)', ... };
    /// var CDGPTimeExceedValueAndColor = { "0.05": 'rgb(255,192,0)', ... };
    /// </code>
    /// default-parameter.js declares them with "const" and the names prefixed by "DEFAULT".
    /// Keys are "0.00" texts (time keys are fractions too, 0.05 = 5 %); values keep their quotes.
    /// </summary>
    public class AnalyserParameter
    {
        private const string NOK_NAME = "CDGPNOK";
        private const string EXCEED_NAME = "CDGPEXCEED";
        private const string STEP_NAME = "CDGPStepValueAndColor";
        private const string TIME_NAME = "CDGPTimeExceedValueAndColor";

        private string _fileName;
        private string _keyword = "var";
        private string _prefix = "";

        public float CDGPNOK { get; set; }
        public float CDGPEXCEED { get; set; }
        public Dictionary<string, string> CDGPStepValueAndColor { get; set; }
        public Dictionary<string, string> CDGPTimeExceedValueAndColor { get; set; }

        public AnalyserParameter()
        {
            CDGPStepValueAndColor = new Dictionary<string, string>();
            CDGPTimeExceedValueAndColor = new Dictionary<string, string>();
        }

        private static string FilePath(string fileName)
        {
            return Path.Combine(Preferences.GetInstance().AnalyserFolder, fileName);
        }

        public void LoadFile(string fileName, string keyword)
        {
            LoadFile(fileName, keyword, "");
        }

        /// <summary>
        /// Reads the declarations "keyword prefixNAME = ..." of the file; the file, keyword and
        /// prefix are kept for Save. A missing file leaves the values as they are.
        /// </summary>
        public void LoadFile(string fileName, string keyword, string prefix)
        {
            _fileName = fileName;
            _keyword = keyword;
            _prefix = prefix;

            string path = FilePath(fileName);
            if (!File.Exists(path))
                return;

            string text = File.ReadAllText(path);

            CDGPNOK = ReadNumber(text, NOK_NAME, CDGPNOK);
            CDGPEXCEED = ReadNumber(text, EXCEED_NAME, CDGPEXCEED);
            CDGPStepValueAndColor = ReadObject(text, STEP_NAME);
            CDGPTimeExceedValueAndColor = ReadObject(text, TIME_NAME);
        }

        private string DeclarationPattern(string name)
        {
            return @"\b" + Regex.Escape(_keyword) + @"\s+" + Regex.Escape(_prefix + name) + @"\s*=\s*";
        }

        private float ReadNumber(string text, string name, float defaultValue)
        {
            Match match = Regex.Match(text, DeclarationPattern(name) + @"([-+0-9.eE]+)");
            float value;

            if (match.Success && float.TryParse(match.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;

            return defaultValue;
        }

        private Dictionary<string, string> ReadObject(string text, string name)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            Match body = Regex.Match(text, DeclarationPattern(name) + @"\{([^}]*)\}");

            if (body.Success)
            {
                // "key": 'value' pairs; the value keeps its quotes, e.g. 'rgb(0,176,80)'.
                foreach (Match entry in Regex.Matches(body.Groups[1].Value, @"[""']([^""']+)[""']\s*:\s*('[^']*'|""[^""]*"")"))
                {
                    result[entry.Groups[1].Value] = entry.Groups[2].Value;
                }
            }

            return result;
        }

        public void CopyDataFrom(AnalyserParameter other)
        {
            CDGPNOK = other.CDGPNOK;
            CDGPEXCEED = other.CDGPEXCEED;
            CDGPStepValueAndColor = new Dictionary<string, string>(other.CDGPStepValueAndColor);
            CDGPTimeExceedValueAndColor = new Dictionary<string, string>(other.CDGPTimeExceedValueAndColor);
        }

        /// <summary>
        /// Rewrites the file last loaded with the four declarations, keys in ascending order.
        /// </summary>
        public void Save()
        {
            StringBuilder text = new StringBuilder();

            text.Append(_keyword + " " + _prefix + NOK_NAME + " = " + CDGPNOK.ToString("0.00##", CultureInfo.InvariantCulture) + ";\n");
            text.Append(_keyword + " " + _prefix + EXCEED_NAME + " = " + CDGPEXCEED.ToString("0.00##", CultureInfo.InvariantCulture) + ";\n");
            AppendObject(text, STEP_NAME, CDGPStepValueAndColor);
            AppendObject(text, TIME_NAME, CDGPTimeExceedValueAndColor);

            File.WriteAllText(FilePath(_fileName), text.ToString());
        }

        private void AppendObject(StringBuilder text, string name, Dictionary<string, string> values)
        {
            text.Append(_keyword + " " + _prefix + name + " = {\n");
            text.Append(string.Join(",\n", values.OrderBy(pair => pair.Key).Select(pair => "    \"" + pair.Key + "\": " + pair.Value)));
            text.Append("\n};\n");
        }

        public bool TryAddDgp(string key, string value)
        {
            if (CDGPStepValueAndColor.ContainsKey(key))
                return false;

            CDGPStepValueAndColor.Add(key, value);
            return true;
        }

        public bool TryAddTime(string key, string value)
        {
            if (CDGPTimeExceedValueAndColor.ContainsKey(key))
                return false;

            CDGPTimeExceedValueAndColor.Add(key, value);
            return true;
        }

        public void TryModifyDgp(string key, string value)
        {
            if (CDGPStepValueAndColor.ContainsKey(key))
                CDGPStepValueAndColor[key] = value;
        }

        public void TryModifyTime(string key, string value)
        {
            key = TimeKey(key);

            if (CDGPTimeExceedValueAndColor.ContainsKey(key))
                CDGPTimeExceedValueAndColor[key] = value;
        }

        public void TryDeleteTime(string key)
        {
            CDGPTimeExceedValueAndColor.Remove(TimeKey(key));
        }

        /// <summary>
        /// The time grid gives its shown percentage ("7" for the key "0.07"), which is turned
        /// back into the fraction key when the key itself is not found.
        /// </summary>
        private string TimeKey(string key)
        {
            float percent;

            if (!CDGPTimeExceedValueAndColor.ContainsKey(key) && float.TryParse(key, NumberStyles.Float, CultureInfo.InvariantCulture, out percent))
                key = (percent / 100f).ToString("0.00", CultureInfo.InvariantCulture);

            return key;
        }
    }
}
