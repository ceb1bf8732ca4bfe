/*
 * Wraps a geometry file and makes its polygon alias match the file name. The constructor reads the
 * file once and looks for the first line that contains RADCONST.GEO_POLYGON and splits into
 * exactly three space-separated words; the first word of that line is the alias. If such a line
 * exists and the alias differs from FileName, the file is rewritten with the alias replaced.
 * IsEnabled is only stored here.
 */
using LanteVia.Vue.Material;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace LanteVia.EngineWrapper
{
    public class GeoFile : RadFile
    {
        /// <summary>
        /// Static, so one value is shared by every GeoFile.
        /// </summary>
        public static string MaterialFilePath;

        public bool IsEnabled;

        private string _aliasName;
        private bool _loadSucceed = false;

        public GeoFile(string filePath, bool isEnabled) : base(filePath)
        {
            _aliasName = "";
            IsEnabled = isEnabled;
            SearchAliasName();
            if (_loadSucceed == true && FileName != _aliasName)
            {
                ChangeAlias(FileName);
            }
        }

        private void SearchAliasName()
        {
            bool geoRead = false;

            using (FileStream fileStream = File.OpenRead(FilePrefix + FilePath))
            {
                using (StreamReader streamReader = new StreamReader(fileStream, Encoding.UTF8, true))
                {
                    // geometry lines
                    string line;
                    while ((line = streamReader.ReadLine()) != null)
                    {

                        if (line.Contains(RADCONST.GEO_POLYGON))
                        {
                            string[] words = line.Split(' ');
                            // Marker lines with a different word count are skipped. If no line
                            // fits, _loadSucceed stays false and the constructor leaves the file
                            // untouched.
                            if (words.Count() == 3)
                            {
                                geoRead = true;
                                _aliasName = words[0];
                                break;
                            }
                        }

                    }
                }
            }

            if (geoRead)
            {
                _loadSucceed = true;
            }
        }

        private void ChangeAlias(string aliasName)
        {
            string text = File.ReadAllText(FilePrefix + FilePath);
            // Replaces every whitespace-delimited occurrence of the old alias in the file text,
            // not only in the polygon line.
            text = Regex.Replace(text, @"(?<!\S)" + Regex.Escape(_aliasName) + @"(?!\S)", aliasName.Replace("$", "$$"));
            // Each $ in the new alias was doubled beforehand, so Regex.Replace inserts it
            // literally instead of reading it as a group reference.
            File.WriteAllText(FilePrefix + FilePath, text);
            _aliasName = aliasName;
        }
    }
}
