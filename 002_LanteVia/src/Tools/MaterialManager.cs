/*
 * Keeps the catalog of material libraries, each a named set of material definitions in the
 * renderer's text format, and renders a preview picture for each material. LoadUserData clears
 * state, queues the four bundled .rad files and reloads the saved JSON catalog if present. It then
 * parses those files and compares each definition with the catalog, queuing new or changed ones.
 * DoTheRenders writes each queued definition into the sphere scene's material file, runs a render
 * and keeps only the resulting picture under the library's folder. Every catalog edit rewrites the
 * JSON file so it stays in step with the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;

namespace LanteVia.Tools
{
    /// <summary>
    /// Class to manage materials preview generation from materiallib/**.rad file
    /// </summary>
    public class MaterialManager
    {
        // Singleton
        private static MaterialManager _instance;
        // Render function
        RenderMethodDelegate[] _renderMethods;
        // Material File manager
        MaterialFileManager _materialFileManager;
        /// <summary>
        /// the list of parsed materialfile
        /// </summary>
        List<MaterialFile> _materialFileList;
        /// <summary>
        /// the list of material file to generate
        /// </summary>
        List<string> _materialFilesToGenerate;
        /// <summary>
        /// Names of the bundled library files, relative to the material folder; every load queues
        /// all of them for parsing.
        /// </summary>
        List<string> _materialFiles;
        /// <summary>
        /// File of generation data to avoid to compute materials already generated
        /// </summary>
        string _generationDataFile;
        /// <summary>
        /// Serialized dictionnary of materials filename associated to his materials list
        /// </summary>
        Dictionary<string, MaterialLibrary> _materialLibDict;
        /// <summary>
        /// materials to generate
        /// </summary>
        List<Material> _materialToGenerate;

        /// <summary>
        /// singleton
        /// </summary>
        /// <returns></returns>
        public static MaterialManager GetInstance()
        {
            if (_instance == null) { _instance = new MaterialManager(); }
            return _instance;
        }

        public MaterialFileManager MatFileManager { get => _materialFileManager; set => _materialFileManager = value; }
        public List<MaterialFile> MaterialFileList { get => _materialFileList; set => _materialFileList = value; }
        public List<string> MaterialFilesToGenerate { get => _materialFilesToGenerate; set => _materialFilesToGenerate = value; }
        public List<string> MaterialFiles { get => _materialFiles; set => _materialFiles = value; }
        public string GenerationDataFile { get => _generationDataFile; set => _generationDataFile = value; }
        public Dictionary<string, MaterialLibrary> MaterialLibDict { get => _materialLibDict; set => _materialLibDict = value; }
        public List<Material> MaterialToGenerate { get => _materialToGenerate; set => _materialToGenerate = value; }

        /// <summary>
        /// constructor
        /// </summary>
        private MaterialManager()
        {
            // Fetching the MaterialFileManager singleton here fixes MaterialPath and SpherePath,
            // from which every folder and picture path in this class is built.
            _materialFileManager = MaterialFileManager.GetInstance();
            _materialLibDict = new Dictionary<string, MaterialLibrary>();
            _materialToGenerate = new List<Material>();
            _materialFileList = new List<MaterialFile>();
            _materialFilesToGenerate = new List<string>();
            _materialFiles = new List<string>();
            _materialFiles.Add("k_and_e.rad");
            _materialFiles.Add("leed_lm83.rad");
            _materialFiles.Add("radiance.rad");
            _materialFiles.Add("ral.rad");
            // The catalog JSON sits in the same folder as the application config file.
            _generationDataFile = System.IO.Path.GetDirectoryName(LanteVia.Data.APP_CONFIG_PATH) + "/materiallib.json";
            // Entries are picked by casting a RENDERMETHOD to int, so the slot order must follow
            // that enum's numeric values: slot 0 runs the in-app batch loader, slot 1 the external
            // launcher.
            _renderMethods = new RenderMethodDelegate[2];
            _renderMethods[1] = DoRenderExternal;
            _renderMethods[0] = DoRenderInternal;

        }

        /// <summary>
        /// Lookup by library name; returns null when absent instead of throwing.
        /// </summary>
        public MaterialLibrary GetMaterialLib(string key)
        {
            if (_materialLibDict.ContainsKey(key)) return _materialLibDict[key];
            return null;
        }

        /// <summary>
        /// Linear scan over the libraries, returning the first whose Id matches, or null.
        /// </summary>
        public MaterialLibrary GetMaterialLib(int id)
        {
            foreach(var kvp in _materialLibDict)
            {
                if (kvp.Value.Id == id) return kvp.Value;
            }
            return null;
        }


        /// <summary>
        /// Searches every library for a material with this name and the exact same definition text;
        /// a name match with different text keeps searching. If nothing matches, returns a new
        /// unsaved Material with MaterialLibId -1, which RenderProjectMaterial places in the
        /// project's temporary folder. Example: "red" stored with text A but asked with text B
        /// gives a fresh Material with id -1.
        /// </summary>
        public Material GetOrGenerateMaterial(string matName, string materialValue)
        {
            bool found = false;
            Material layerMat = null;
            foreach (var kvp in _materialLibDict)
            {
                if (kvp.Value.MaterialDict.ContainsKey(matName))
                {
                    layerMat = kvp.Value.MaterialDict[matName];
                    if (layerMat.Value == materialValue)
                    {
                        found = true;
                        break;
                    }
                }
            }
            if (layerMat == null || !found)
            {
                layerMat = new Material();
                layerMat.Name = matName;
                layerMat.Value = materialValue;
                layerMat.MaterialLibId = -1;
            }
            return layerMat;
        }

        public void AddMaterialToLib(Material mat, MaterialLibrary parentLib)
        {
            // Dictionary.Add throws on a duplicate name, and in that case the JSON is not
            // rewritten.
            parentLib.MaterialDict.Add(mat.Name, mat);
            WriteJsonFile();
        }

        /// <summary>
        /// The copy is named "&lt;name&gt;-&lt;translated suffix&gt;", and every occurrence of the
        /// old name in the definition text is replaced so the new entry declares its own name. Its
        /// picture is copied inside parentLib's folder, so toCopy must have a png there. File.Copy
        /// without overwrite and Dictionary.Add both throw if the copied name already exists.
        /// </summary>
        public void CopyMaterialToLib(Material toCopy, MaterialLibrary parentLib)
        {
            MultiLanguage.MultiLanguageTool mlt = MultiLanguage.MultiLanguageTool.GetInstance();

            Material newMaterial = new Material();
            string originalMatPath = _materialFileManager.MaterialPath + "/" + parentLib.Name + "/" + toCopy.Name + ".png";
            String copySuffixe = mlt.GetTranslateMsg(Properties.Resources.TL_COPY_SUFFIX);

            newMaterial.Name = toCopy.Name + "-" + copySuffixe;
            newMaterial.MaterialLibId = parentLib.Id;
            newMaterial.Value = toCopy.Value.Replace(toCopy.Name, newMaterial.Name);

            string matPath = _materialFileManager.MaterialPath + "/" + parentLib.Name + "/" + newMaterial.Name + ".png";
            System.IO.File.Copy(originalMatPath, matPath);
            parentLib.MaterialDict.Add(newMaterial.Name, newMaterial);
            WriteJsonFile();
        }

        /// <summary>
        /// Builds a replacement Material that keeps the original library id and moves the png only
        /// when it exists. Then it swaps the dictionary entry, removing the old name before adding
        /// the new one. The text replacement hits every occurrence of the old name in the
        /// definition.
        /// </summary>
        public void RenameMaterial(string newName, Material toCopy, MaterialLibrary parentLib)
        {
            MultiLanguage.MultiLanguageTool mlt = MultiLanguage.MultiLanguageTool.GetInstance();
            Material newMat = new Material();
            string originalMatPath = _materialFileManager.MaterialPath + "/" + parentLib.Name + "/" + toCopy.Name + ".png";
            newMat.Value = toCopy.Value.Replace(toCopy.Name, newName);
            newMat.Name = newName;
            newMat.MaterialLibId = toCopy.MaterialLibId;

            string matPath = _materialFileManager.MaterialPath + "/" + parentLib.Name + "/" + newName + ".png";
            if (System.IO.File.Exists(originalMatPath))
                System.IO.File.Move(originalMatPath, matPath);

            parentLib.MaterialDict.Remove(toCopy.Name);
            parentLib.MaterialDict.Add(newMat.Name, newMat);
            WriteJsonFile();
        }

        /// <summary>
        /// Refuses a name already in the catalog and returns false without touching disk. Otherwise
        /// the library folder is created, or passed to PathTools.FlushDirectory when it already
        /// exists, before the entry is added and the JSON saved.
        /// </summary>
        public bool AddMaterialLib(string key, MaterialLibrary value)
        {
            bool success = false;
            string folderPath = _materialFileManager.MaterialPath + "/" + key + "/";
            if (_materialLibDict.ContainsKey(key))
                return success;
            success = true;
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            else
            {
                PathTools.FlushDirectory(folderPath);
            }
            
            _materialLibDict.Add(key, value);
            WriteJsonFile();
            return success;
        }

        /// <summary>
        /// Builds a user-type library named "&lt;name&gt;-&lt;suffix&gt;" with the next free id,
        /// copying each material's name and text and pointing it at the new id. Pictures come from
        /// the source library's folder. When that folder does not exist they come from the
        /// project's temporary materials folder, where materials with id -1 are rendered.
        /// </summary>
        public bool CopyMaterialLib(MaterialLibrary toCopy)
        {
            MultiLanguage.MultiLanguageTool mlt = MultiLanguage.MultiLanguageTool.GetInstance();
            MaterialLibrary lib = new MaterialLibrary();
            bool success = false;
            String copySuffixe = "-" + mlt.GetTranslateMsg(Properties.Resources.TL_COPY_SUFFIX);
            lib.Name = toCopy.Name + copySuffixe;
            lib.Id = this.GetNewLibId();
            lib.Attribute.Add("type", "user");
            foreach (var kvp in toCopy.MaterialDict)
            {
                Material transfertMat = new Material();
                transfertMat.MaterialLibId = lib.Id;
                transfertMat.Name = kvp.Value.Name;
                transfertMat.Value = kvp.Value.Value;
                if (lib.MaterialDict.ContainsKey(transfertMat.Name))
                {
                    if (lib.MaterialDict[transfertMat.Name].Value != transfertMat.Value)
                    {
                        transfertMat.Value = transfertMat.Value.Replace(transfertMat.Name, transfertMat.Name + copySuffixe);
                        transfertMat.Name = transfertMat.Name + copySuffixe;
                    }

                    lib.MaterialDict.Add(transfertMat.Name, transfertMat);
                }
                else
                {
                    lib.MaterialDict.Add(transfertMat.Name, transfertMat);
                }
            }
            string originalpath = _materialFileManager.MaterialPath + "/" + toCopy.Name;
            string path = _materialFileManager.MaterialPath + "/" + lib.Name;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            else
            {
                PathTools.FlushDirectory(path);
            }

            if(!Directory.Exists(originalpath))
            {
                originalpath = LanteVia.EngineWrapper.BaseDataRepresentation.GetInstance().GetTemporaryComputeDirectory() + "/materials";
            }
            PathTools.CopyFolder(originalpath, path);

            _materialLibDict.Add(lib.Name, lib);
            WriteJsonFile();
            return success;
        }

        /// <summary>
        /// Keeps the id and reuses the same Material objects and sets the type to user. It moves
        /// the folder on disk, then re-keys the dictionary under the new name.
        /// </summary>
        public bool RenameMaterialLib(string newName, MaterialLibrary toRename)
        {
            MultiLanguage.MultiLanguageTool mlt = MultiLanguage.MultiLanguageTool.GetInstance();
            MaterialLibrary lib = new MaterialLibrary();
            bool success = false;
            lib.Name = newName;
            lib.Id = toRename.Id;
            lib.Attribute.Add("type", "user");

            foreach (var kvp in toRename.MaterialDict)
            {
                lib.MaterialDict.Add(kvp.Key, kvp.Value);
            }
            string originalpath = _materialFileManager.MaterialPath + "/" + toRename.Name + "/";
            string path = _materialFileManager.MaterialPath + "/" + lib.Name + "/";
            System.IO.Directory.Move(originalpath, path);
            _materialLibDict.Remove(toRename.Name);
            _materialLibDict.Add(lib.Name, lib);
          
            WriteJsonFile();
            return success;
        }

        /// <summary>
        /// A failure to delete the picture is swallowed; the finally block still removes the entry
        /// and saves the JSON.
        /// </summary>
        public void RemoveMaterial(string matName, MaterialLibrary value)
        {
            string path = _materialFileManager.MaterialPath + "/" + value.Name + "/" + matName + ".png";
            try
            {
                System.IO.File.Delete(path);
            }
            catch(Exception)
            {
            }
            finally
            {
                value.MaterialDict.Remove(matName);
                WriteJsonFile();
            }
        }

        /// <summary>
        /// The entry is removed and the JSON saved before the folder is deleted; an unknown key
        /// returns false and changes nothing.
        /// </summary>
        public bool RemoveMaterialLib(string key)
        {
            bool success = false;
            if (_materialLibDict.ContainsKey(key))
            {
                string path = _materialFileManager.MaterialPath + "/" + key + "/";
                _materialLibDict.Remove(key);
                WriteJsonFile();
                PathTools.DeleteDirectory(path);
                success = true;
            }
            return success;
        }

        /// <summary>
        /// One more than the highest id in the catalog, or 0 when it is empty; ids 0, 3 and 1 give
        /// 4. Gaps left by removed libraries are not reused.
        /// </summary>
        public int GetNewLibId()
        {
            int lastId = -1;
            foreach (var kvp in _materialLibDict)
            {
                lastId = lastId > kvp.Value.Id ? lastId : kvp.Value.Id;
            }
            return ++lastId;
        }

        /// <summary>
        /// Returns the first match in the dictionary's enumeration order, by name only and ignoring
        /// the definition text, or null.
        /// </summary>
        public Material TryGetMaterial(string materialName)
        {
            Material res = null;
            foreach (var kvp in _materialLibDict)
            {
                if (kvp.Value.MaterialDict.ContainsKey(materialName))
                {
                    res = kvp.Value.MaterialDict[materialName];
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Deserialize material generation data
        /// </summary>
        public void DeserializeFromFile()
        {
            // Replaces the whole dictionary object with the deserialized one; CheckGeneratedData
            // calls this only when the file exists.
            string json = "";
            using (StreamReader r = new StreamReader(_generationDataFile))
            {
                json = r.ReadToEnd();
            }
            _materialLibDict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, MaterialLibrary>>(json);
        }

        /// <summary>
        /// Queue entries are relative to MaterialPath; all files are parsed into _materialFileList
        /// before SerializeMaterialFile compares them with the catalog.
        /// </summary>
        public void ParseMaterialsFiles()
        {
            foreach (string path in _materialFilesToGenerate)
                ParseMaterialFile(_materialFileManager.MaterialPath + "/" + path);
            SerializeMaterialFile();
        }


        /// <summary>
        /// Overwrites the whole file with the indented dictionary on every call.
        /// </summary>
        public void WriteJsonFile()
        {
            string text = "";
            text = Newtonsoft.Json.JsonConvert.SerializeObject(_materialLibDict, Newtonsoft.Json.Formatting.Indented);
            using (StreamWriter w = new StreamWriter(_generationDataFile))
            {
                w.Write(text);
            }
        }

        /// <summary>
        /// Runs CLauncher.exe from the program folder on the sphere scene's batch.dlsb with no
        /// window and blocks until it exits.
        /// </summary>
        private void DoRenderExternal()
        {
            ProcessStartInfo startInfosTld = new ProcessStartInfo();
            startInfosTld.Arguments = "-b \"" + _materialFileManager.SpherePath + "/batch.dlsb\"";
            startInfosTld.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CLauncher.exe");
            startInfosTld.WindowStyle = ProcessWindowStyle.Hidden;
            startInfosTld.CreateNoWindow = true;

            using (Process exeProcess = Process.Start(startInfosTld))
            {
                exeProcess.WaitForExit();

                int exitCode = exeProcess.ExitCode;
            }
        }

        /// <summary>
        /// Hands the same batch file to the main form, then spins on the shared BatchStep until it
        /// reaches ENDING. It resets BatchStep to NONE so the next render waits again.
        /// </summary>
        private void DoRenderInternal()
        {
            string file = _materialFileManager.SpherePath + "/batch.dlsb";
            LanteVia.Data.MainForm.LoadBatchFile(file);
            do { } while (LanteVia.Data.BatchStep != LanteVia.BATCHSTEP.BATCHSTEP_ENDING);
            LanteVia.Data.BatchStep = LanteVia.BATCHSTEP.BATCHSTEP_NONE;
        }

        /// <summary>
        /// For each queued material: ensure the library folder exists and write the definition plus
        /// "void alias Layer0 &lt;name&gt;" into the sphere's material file. Then run the chosen
        /// render and let KeepPicOnly copy the picture to
        /// &lt;MaterialPath&gt;/&lt;library&gt;/&lt;name&gt;.png and delete that export. The JSON
        /// is saved after each material, and sphere working folders are cleaned once at the end.
        /// Each queued MaterialLibId must name an existing library.
        /// </summary>
        public void DoTheRenders(RENDERMETHOD method = RENDERMETHOD.EXTERNAL)
        {
            foreach (var mat in _materialToGenerate)
            {
                MaterialLibrary parent = GetMaterialLib(mat.MaterialLibId);
                string materialPath = _materialFileManager.MaterialPath + "/" + parent.Name;
                if (!Directory.Exists(materialPath))
                    Directory.CreateDirectory(materialPath);
                Console.WriteLine("\t " + mat.Name);

                string contentToFile = mat.Value;
                contentToFile += "\n";
                contentToFile += "void alias Layer0 "+ mat.Name + "\n";
                File.WriteAllText(_materialFileManager.SphereMaterialFilePath, contentToFile);
                _renderMethods[(int)method]();

                _materialFileManager.KeepPicOnly(parent.Name, mat.Name);
                WriteJsonFile();
            }
            _materialFileManager.CleanSphereFolders();
        }

        /// <summary>
        /// Returns the picture path and renders only when that png is absent, so an existing file
        /// acts as a cache. MaterialLibId -1 puts it in the project's temporary materials folder;
        /// any other id uses that library's folder.
        /// </summary>
        public string RenderProjectMaterial(Material mat)
        {
            LanteVia.EngineWrapper.BaseDataRepresentation bdr = LanteVia.EngineWrapper.BaseDataRepresentation.GetInstance();
            string materialPath = "";
            string filepath = "";
            if (mat.MaterialLibId == -1)
            {
                materialPath = bdr.GetTemporaryComputeDirectory() + "/materials/";
            }
            else
            {
                var lib = GetMaterialLib(mat.MaterialLibId);
                materialPath = _materialFileManager.MaterialPath + "/" + lib.Name+ "/";
            }

            // Resets the sphere paths and cleans leftover export folders. KeepPicOnly takes the
            // first folder under CALROREXExport, so this lets it find this render's output.
            MaterialFileManager.GetInstance().Initialize();

            filepath = materialPath + mat.Name + ".png"; 
            if (!Directory.Exists(materialPath))
                Directory.CreateDirectory(materialPath);

            if (!File.Exists(filepath))
            {
                string contentToFile = mat.Value;
                contentToFile += "\n";
                contentToFile += "void alias Layer0 " + mat.Name + "\n";
                File.WriteAllText(_materialFileManager.SphereMaterialFilePath, contentToFile);
                // Always the external launcher, whatever method DoTheRenders may be given.
                _renderMethods[(int)RENDERMETHOD.EXTERNAL]();
                _materialFileManager.KeepPicOnly(filepath);
            }

            return filepath;
        }


        /// <summary>
        /// Same as RenderProjectMaterial, except it renders and overwrites the picture even when
        /// one already exists.
        /// </summary>
        public string ForceRenderProjectMaterial(Material mat)
        {
            LanteVia.EngineWrapper.BaseDataRepresentation bdr = LanteVia.EngineWrapper.BaseDataRepresentation.GetInstance();
            string materialPath = "";
            string filepath = "";
            if (mat.MaterialLibId == -1)
            {
                materialPath = bdr.GetTemporaryComputeDirectory() + "/materials/";
            }
            else
            {
                var lib = GetMaterialLib(mat.MaterialLibId);
                materialPath = _materialFileManager.MaterialPath + "/" + lib.Name + "/";
            }

            MaterialFileManager.GetInstance().Initialize();

            filepath = materialPath + mat.Name + ".png";
            if (!Directory.Exists(materialPath))
                Directory.CreateDirectory(materialPath);


            string contentToFile = mat.Value;
            contentToFile += "\n";
            contentToFile += "void alias Layer0 " + mat.Name + "\n";
            File.WriteAllText(_materialFileManager.SphereMaterialFilePath, contentToFile);
            _renderMethods[(int)RENDERMETHOD.EXTERNAL]();
            _materialFileManager.KeepPicOnly(filepath);

            return filepath;
        }

        /// <summary>
        /// Serialize the parsed materialfile, filename as key, material list as value
        /// </summary>
        public void SerializeMaterialFile()
        {
            // A library's id is the file's position in _materialFileList. A library already in the
            // catalog under that file name is reused, and its stored Id is left untouched.
            foreach (var matFile in _materialFileList)
            {
                MaterialLibrary lib = null;
                int id = _materialFileList.IndexOf(matFile);
                if (_materialLibDict.ContainsKey(matFile.FileName))
                    lib = _materialLibDict[matFile.FileName];
                else
                {
                    lib = new MaterialLibrary();
                    lib.Id = id;
                    lib.Name = matFile.FileName;
                    lib.Attribute.Add("type", "instant");
                    _materialLibDict.Add(matFile.FileName, lib);
                }

                
                foreach (string mat in matFile.MaterialList)
                {
                    string firstLine = mat.Split('\n')[0];
                    // The material name is the text after the last space of the first line, so
                    // "void plastic red" gives "red". A first line with no space makes Substring
                    // start at -1 and throw.
                    string matName = firstLine.Substring(firstLine.LastIndexOf(" ")).Trim();
                    Material material = null;
                    bool toAdd = false;
                    if (lib.MaterialDict.ContainsKey(matName))
                    {
                        material = lib.MaterialDict[matName];
                        // A stored material is queued again when its library id or its full text
                        // differs from the file, so an edited definition gets a new picture;
                        // unchanged ones are skipped.
                        if(material.MaterialLibId != id || material.Value != mat)
                        {
                            toAdd = true;
                        }
                    }
                    else
                    {
                        material = new Material();
                        lib.MaterialDict.Add(matName, material);
                        toAdd = true;
                    }

                    if(toAdd)
                    {
                        material.MaterialLibId = id;
                        material.Value = mat;
                        material.Name = matName;
                        _materialToGenerate.Add(material);
                    }
                }
            }
        }

        /// <summary>
        /// Parse the material file, split each line a clean it, constructrion a string materials separate by \n
        /// </summary>
        /// <param name="filePah"></param>
        public void ParseMaterialFile(string filePah)
        {
            // Comment lines are dropped; blank lines separate definitions. A last definition not
            // followed by a blank line is added after the loop.
            var fileData = File.ReadAllLines(filePah);
            // The library name is the text between the last '/' and the last '.', so
            // ".../materials/ral.rad" gives "ral"; with no '/' it starts at index 0.
            int idebFileName = filePah.LastIndexOf("/") + 1;
            int iendFileName = filePah.LastIndexOf(".");
            MaterialFile matFile = new MaterialFile();
            string tmp = "";
            matFile.FileName = filePah.Substring(idebFileName, iendFileName - idebFileName);
            foreach( var s in fileData
                        .Where(s => !s.Trim().StartsWith("#"))
                        .ToArray())
            {
                var line = s.Trim();
                if(line.Length == 0)
                {
                    if(tmp.Length != 0)
                    {
                        matFile.MaterialList.Add(tmp);
                        tmp = "";
                    }
                }
                else
                {
                    // Lines are trimmed, so each stored definition is its lines joined by "\n" and
                    // ending in one.
                    tmp += line + "\n";
                }
            }

            if (tmp.Length != 0)
                matFile.MaterialList.Add(tmp);

            _materialFileList.Add(matFile);
        }

        /// <summary>
        /// Check if material geneation data(json) exist
        /// </summary>
        private void CheckGeneratedData()
        {
            string json = _generationDataFile;
            // All bundled files are queued on every load; the saved catalog only decides which of
            // their materials need rendering.
            _materialFilesToGenerate.AddRange(_materialFiles);
            if(File.Exists(json))
                 DeserializeFromFile();
   
        }

        /// <summary>
        /// Clear all the data
        /// </summary>
        private void ClearData()
        {
            // Empties the collections in place; DeserializeFromFile may then swap the dictionary
            // for a new object.
            _materialFilesToGenerate.Clear();
            _materialLibDict.Clear();
            _materialFileList.Clear();
            _materialToGenerate.Clear();
        }

        /// <summary>
        /// Returns an empty string, not null, when the material's library id matches no library,
        /// including id -1.
        /// </summary>
        public string GetMaterialPicPath(Material mat)
        {
            string path = "";
            var lib = GetMaterialLib(mat.MaterialLibId);
            if(lib != null)
            {
                path =  MaterialFileManager.GetInstance().MaterialPath + "/" + lib.Name + "/" + mat.Name + ".png";
            }
            return path;
        }

        /// <summary>
        /// Order matters. State is cleared first so repeated loads do not duplicate queues, and the
        /// catalog is loaded before parsing so the comparison sees stored definitions.
        /// </summary>
        public void LoadUserData()
        {
            ClearData();
            CheckGeneratedData();
            ParseMaterialsFiles();
        }

        /// <summary>
        /// Renders only when loading queued something; the method defaults to the external
        /// launcher.
        /// </summary>
        public void DoMaterialGeneration(RENDERMETHOD method = RENDERMETHOD.EXTERNAL)
        {
            LoadUserData();
            if(_materialToGenerate.Count > 0)
            {
                DoTheRenders(method);
            }
        }

    }
}
