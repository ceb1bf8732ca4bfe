/*
 * Single shared store for the loaded Radiance project: the rif file path and its folder, the
 * geometry files and the material file it names. LoadData reads the rif file line by line,
 * creating a MatFile for an uncommented material line and a GeoFile for every geometry line,
 * commented or not. The lookup methods scan the material file's MaterialDict. They compare the key
 * part after its last "-" (the bare name under MatFile's numbered keys), and in some methods the
 * value text or library id as well, and return the first match in dictionary order. All of them
 * need LoadData to have set a material file.
 */
using LanteVia.Tools;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LanteVia.EngineWrapper
{
    public class RadianceData
    {
        static RadianceData _instance;
        private string _rifFile;
        private string _rifPath;

        private List<GeoFile> _geoFileList;
        private MatFile _matFile;

        #region Properties
        public static RadianceData GetInstance()
        {
            // The instance is created on the first call and kept from then on. ClearData resets
            // its contents instead of replacing it.
            if (_instance == null)
            {
                _instance = new RadianceData();
            }
            return _instance;
        }

        public string RifFile
        {
            get { return _rifFile; }
            set { _rifFile = value; }
        }

        public string RifPath
        {
            get { return _rifPath; }
            set { _rifPath = value; }
        }

        public List<GeoFile> GeoFileList
        {
            get { return _geoFileList; }
            set { _geoFileList = value; }
        }

        public MatFile MaterialFile
        {
            get { return _matFile; }
            set { _matFile = value; }
        }
        #endregion Properties

        private RadianceData()
        {
            _geoFileList = new List<GeoFile>();
            ClearData();
        }

        public void LoadData(string rifFile)
        {
            _rifFile = rifFile;
            // Keeps everything up to and including the last "/", so "C:/proj/scene.rif" gives
            // "C:/proj/"; a path with no "/" gives an empty string.
            _rifPath = _rifFile.Substring(0, _rifFile.LastIndexOf("/") + 1);

            string[] lines = File.ReadAllLines(_rifFile);
            // Geometry files are appended to the existing list, so ClearData must run before
            // another project is loaded, or the files of both accumulate.
            foreach (var line in lines)
            {
                if (line.Contains(RADCONST.RIF_MATERIAL) && !line.StartsWith("#"))
                {
                    int substrIndex = line.IndexOf(RADCONST.RIF_MATERIAL) + RADCONST.RIF_MATERIAL.Length;
                    // The path is taken verbatim from after the marker, and a second material line
                    // replaces the first MatFile.
                    _matFile = new MatFile(line.Substring(substrIndex));
                }
                else if (line.Contains(RADCONST.RIF_GEO))
                {
                    int substrIndex = line.IndexOf(RADCONST.RIF_GEO) + RADCONST.RIF_GEO.Length;
                    string filePath = line.Substring(substrIndex);
                    // A commented geometry line still loads its file but marks it disabled,
                    // whereas a commented material line is skipped.
                    bool enabled = !line.StartsWith("#");

                    _geoFileList.Add(new GeoFile(filePath, enabled));
                }
            }
        }

        /// <summary>
        /// Clear the RadianceData singleton information.
        /// </summary>
        public void ClearData()
        {
            _geoFileList.Clear();
            _matFile = null;
            _rifFile = "";
            _rifPath = "";
        }

        /// <summary>
        /// Needs the full numbered key, such as "0-wall", and returns null when that key is absent.
        /// </summary>
        public Material GetMaterialFromName(string matName)
        {
            Material mat = null;
            if (_matFile.MaterialLib.MaterialDict.ContainsKey(matName))
            {
                mat = _matFile.MaterialLib.MaterialDict[matName];
            }
            return mat;
        }

        public Material GetMaterialFromNameWithoutSuffix(string matName)
        {
            Material mat = null;
            foreach (KeyValuePair<string, Material> entry in _matFile.MaterialLib.MaterialDict)
            {
                if (entry.Key.Substring(entry.Key.LastIndexOf("-") + 1) == matName)
                {
                    mat = entry.Value;
                    break;
                }
            }
            return mat;
        }

        public Material GetMaterialFromNameWithoutSuffix(string matName, int libId)
        {
            Material mat = null;
            foreach (KeyValuePair<string, Material> entry in _matFile.MaterialLib.MaterialDict)
            {
                if (entry.Key.Substring(entry.Key.LastIndexOf("-") + 1) == matName && entry.Value.MaterialLibId == libId)
                {
                    mat = entry.Value;
                    break;
                }
            }

            return mat;
        }

        /// <summary>
        /// Changes the Value of the first material whose bare name and text both match, in place,
        /// so every holder of that Material object sees the new text. Returns false when nothing
        /// matched.
        /// </summary>
        public bool ChangeValueMaterialFromNameWithoutSuffixCheckValue(string matName, string value, string newVal)
        {
            bool isMatChanged = false;
            foreach (KeyValuePair<string, Material> entry in _matFile.MaterialLib.MaterialDict)
            {
                if (entry.Key.Substring(entry.Key.LastIndexOf("-") + 1) == matName && entry.Value.Value == value)
                {
                    entry.Value.Value = newVal;
                    isMatChanged = true;
                    break;
                }
            }

            return isMatChanged;
        }

        public Material GetMaterialFromNameWithoutSuffixCheckValue(string matName, string value)
        {
            Material mat = null;
            foreach (KeyValuePair<string, Material> entry in _matFile.MaterialLib.MaterialDict)
            {
                if (entry.Key.Substring(entry.Key.LastIndexOf("-") + 1) == matName && entry.Value.Value == value)
                {
                    mat = entry.Value;
                    break;
                }
            }

            return mat;
        }

        /// <summary>
        /// Retrieve a material within RadianceData's material library, using its value.
        /// </summary>
        /// <param name="value">Value of the material to retrieve.</param>
        /// <returns>The material if found, returns null if not found</returns>
        public Material GetMaterialFromValue(string value)
        {
            Material mat = null;
            foreach (KeyValuePair<string, Material> entry in _matFile.MaterialLib.MaterialDict)
            {
                if (entry.Value.Value == value)
                {
                    mat = entry.Value;
                    break;
                }
            }

            return mat;
        }

        /// <summary>
        /// Example: name "wall" with a matching entry under "2-wall" returns "2-wall"; with no
        /// match the given name comes back unchanged.
        /// </summary>
        public string GetMaterialNameFromNameWithoutSuffixAndValue(string name, string value)
        {
            string realMatName = name;
            foreach (KeyValuePair<string, Material> entry in _matFile.MaterialLib.MaterialDict)
            {
                if (entry.Key.Substring(entry.Key.LastIndexOf("-") + 1) == name && entry.Value.Value == value)
                {
                    realMatName = entry.Key;
                    break;
                }
            }

            return realMatName;
        }

        /// <summary>
        /// Add a potential material to the material list if this material does not exists in this list yet
        /// </summary>
        /// <param name="mat"></param>
        /// <returns>true if the material was added</returns>
        public bool PotentialMaterialAdd(Material mat)
        {
            bool hasBeenmodified = false;
            Material material = GetMaterialFromNameWithoutSuffixCheckValue(mat.Name, mat.Value);
            string nameWithoutPrefix = mat.Name.Substring(mat.Name.LastIndexOf("-") + 1);
            if (material == null && !_matFile.MaterialLib.MaterialDict.ContainsKey(nameWithoutPrefix))
            {
                string valueWithBareName = "";
                string prefixedName = "";

                // Every occurrence of mat.Name in the text becomes the bare name, which is the
                // form MatFile stores its values in.
                valueWithBareName = mat.Value.Replace(mat.Name, nameWithoutPrefix);
                material = new Material();
                // The new key is the current entry count followed by the bare name: with three
                // entries and mat.Name "5-glass", it is "3-glass".
                prefixedName = _matFile.MaterialLib.MaterialDict.Count().ToString() + "-" + nameWithoutPrefix;

                material.Name = nameWithoutPrefix;
                // As for the entries MatFile reads, the text keeps the bare name and the key is
                // the numbered name, which the written material file puts in place of the bare one.
                material.Value = valueWithBareName;
                material.MaterialLibId = mat.MaterialLibId;
                _matFile.MaterialLib.MaterialDict.Add(prefixedName, material);
                hasBeenmodified = true;
            }

            return hasBeenmodified;
        }
    }
}
