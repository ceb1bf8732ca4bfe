/*
 * Parses a material file into AliasDict and a project MaterialLibrary with Id -1 and a type
 * attribute of project. Lines containing RADCONST.MAT_ALIASPREF that split into four words become
 * AliasMat entries keyed by geometry name, and a later line for the same name replaces an earlier
 * one. Other lines starting with "#" are dropped. The remaining lines are trimmed and grouped into
 * blocks split at blank lines, and each block becomes one material unless an equal one is already
 * in the library.
 */
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LanteVia.EngineWrapper
{
    public class MatFile : RadFile
    {
        Dictionary<string, AliasMat> _aliasDict;                    // key : name geo -> MatStruct  // alias
        private MaterialLibrary _materialLib;

        #region Properties
        public Dictionary<string, AliasMat> AliasDict
        {
            get { return _aliasDict; }
            set { _aliasDict = value; }
        }

        public MaterialLibrary MaterialLib
        {
            get { return _materialLib; }
            set { _materialLib = value; }
        }
        #endregion

        /// <summary>
        /// Compares only the part of each key after its last "-" together with the full material
        /// text, and returns the first match in dictionary order or null.
        /// </summary>
        public Material GetMaterialFromNameWithoutSuffixCheckValue(string matName, string value)
        {
            Material mat = null;
            foreach (KeyValuePair<string, Material> entry in MaterialLib.MaterialDict)
            {
                if (entry.Key.Substring(entry.Key.LastIndexOf("-") + 1) == matName && entry.Value.Value == value)
                {
                    mat = entry.Value;
                    break;
                }
            }

            return mat;
        }

        public MatFile(string filePath) : base(filePath)
        {
            MultiLanguageTool multiLanguage = MultiLanguageTool.GetInstance();

            string[] fileContent = File.ReadAllLines(FilePrefix + FilePath);
            List<string> allContent = new List<string>();                     // les lignes du fichiers + des \n pour les lignes vides
            List<string> blockContent = new List<string>();                   // blocs matField
            string construct = "";

            int index = -1;
            _aliasDict = new Dictionary<string, AliasMat>();
            _materialLib = new MaterialLibrary();
            _materialLib.Name = multiLanguage.GetTranslateMsg(Resources.TL_Project_Material_List);
            _materialLib.Id = -1;
            _materialLib.Attribute.Add("type", "project");

            foreach (string line in fileContent)
            {
                if (line.Contains(RADCONST.MAT_ALIASPREF))
                {
                    string[] words = line.Split(' ');
                    // An alias line with a different word count is neither stored nor kept as
                    // material text, because the else branch only sees lines without the alias
                    // marker.
                    if (words.Count() == 4)
                    {
                        AliasMat alias = new AliasMat();

                        //tableau
                        //0 -> #@alias
                        //1 -> #X
                        //2 -> name of the geo
                        //3 -> watever name

                        alias.Prefix = words[0];
                        alias.GeoName = words[2];
                        alias.MatName = words[3];
                        _aliasDict[alias.GeoName] = alias;
                    }
                }
                else if (!line.StartsWith("#"))
                {
                    allContent.Add(line);
                }
            }


            foreach (string currLine in allContent)                 // toutes les lignes du fichier
            {
                string goodLine = currLine.Trim();              // supprime tous les espaces au début et à la fin

                // A run of blank lines closes at most one block, since an empty construct is never
                // added. The last block is added after the loop even without a trailing blank
                // line.
                if (goodLine.Length == 0)                       // s'il n'y a rien sur la ligne
                {
                    if (construct.Length != 0)
                    {
                        blockContent.Add(construct);
                        construct = "";
                    }
                }
                else
                {                                               // s'il y quelque chose sur la ligne
                    construct = construct + goodLine + "\n";
                }
            }
            if (construct.Length != 0)
            {
                blockContent.Add(construct);
            }


            foreach (string block in blockContent)
            {
                string[] lines = block.Split('\n');
                string firstLine = lines[0];                            // get the name as "end of the first line"
                // Example: a first line "void plastic 12-wall" gives nameEndFirstLine "12-wall"
                // and name "wall".
                string nameEndFirstLine = firstLine.Substring(firstLine.LastIndexOf(" ")).Trim();
                string name = nameEndFirstLine.Substring(nameEndFirstLine.LastIndexOf("-") + 1);

                // Replace changes every occurrence of the numbered name in the block, not only the
                // one in the first line, and the result is the text stored as the material value.
                string newBelievableSourceOfTruth = block.Replace(nameEndFirstLine, name);
                if (GetMaterialFromNameWithoutSuffixCheckValue(name, newBelievableSourceOfTruth) == null)
                {
                    Material mat = MaterialManager.GetInstance().GetOrGenerateMaterial(name, newBelievableSourceOfTruth);
                    // index grows only when a material is stored, so keys run 0-name, 1-name and
                    // so on without gaps, while an identical repeated block is skipped.
                    MaterialLib.MaterialDict[(++index) + "-" + name] = mat;
                }
            }
        }
    }
}
