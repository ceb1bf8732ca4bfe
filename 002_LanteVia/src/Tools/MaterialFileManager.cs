using System.IO;

namespace LanteVia.Tools
{
    /// <summary>
    /// Process-wide singleton holding the folder paths used for material libraries and the sphere
    /// preview render; the constructor runs Initialize, so paths are valid once GetInstance
    /// returns.
    /// </summary>
    public class MaterialFileManager
    {
        // singleton
        private static MaterialFileManager _instance;
        // path
        private string _outPath;
        // material path
        private string _materialsPath;
        // material folder, relative to the program and to the output root
        private const string MaterialsFolder = "Resources/materials";
        // sphere path
        private string _spherePath;
        // sphere material file path
        private string _sphereMatFilePath;
        // tlD img 
        private string _picNameTLD;

        /// <summary>
        /// Instance
        /// </summary>
        /// <returns></returns>
        public static MaterialFileManager GetInstance()
        {
            // Lazy creation without locking, so the first call should come from one thread.
            if (_instance == null)
                _instance = new MaterialFileManager();
            return _instance;
        }

        /// <summary>
        /// Out folder path
        /// </summary>
        public string OutPath { get => _outPath; set => _outPath = value; }
        /// <summary>
        /// Material temp folder path
        /// </summary>
        public string MaterialPath { get => _materialsPath; set => _materialsPath = value; }
        /// <summary>
        /// Sphere temp folder
        /// </summary>
        public string SpherePath { get => _spherePath; set => _spherePath = value; }
        /// <summary>
        /// Sphere material path
        /// </summary>
        public string SphereMaterialFilePath { get => _sphereMatFilePath; set => _sphereMatFilePath = value; }
        public string PicNameTLD { get => _picNameTLD; set => _picNameTLD = value; }

        /// <summary>
        /// Constructor, private for the singleton
        /// </summary>
        private MaterialFileManager()
        {
            Initialize();
        }

        /// <summary>
        /// init paths
        /// Remove temp files if exist
        /// </summary>
        public void Initialize()
        {
            // The output root sits next to the app config file and ends with "/", so every
            // relative path below is appended to it directly.
            _outPath = System.IO.Path.GetDirectoryName(LanteVia.Data.APP_CONFIG_PATH) + "/";
            // Rooted at once: a library path read by another thread while this runs (a preview
            // worker calls it) never sees the relative folder.
            _materialsPath = _outPath + MaterialsFolder;
            _spherePath = "Resources/sphere";
            _sphereMatFilePath = _spherePath +  "/material/materials.rad";
            // Name of the image the sphere render writes under each export's images folder;
            // KeepPicOnly copies this exact file name.
            _picNameTLD = "test_L_11-12-11.30_-c_1000.000000.png";
            // Directories must exist before files are copied into them.
            InitDirectory();
            PathTools.CopyFiles(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, MaterialsFolder), _materialsPath);
            PrepareData();
        }

        /// <summary>
        /// Cretae base directory
        /// </summary>
        private void InitDirectory()
        {
            if (!Directory.Exists(_materialsPath))
                Directory.CreateDirectory(_materialsPath);
            if (!Directory.Exists(_outPath + _spherePath))
                Directory.CreateDirectory(_outPath + _spherePath);
        }

        /// <summary>
        /// Prepare Data by removing reminants file
        /// </summary>
        public void PrepareData()
        {
            // Runs while _spherePath is still relative, so both the relative and the output-rooted
            // temp folders get cleaned.
            CleanSphereFolders();
            PathTools.CopyFolder(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, MaterialsFolder), _materialsPath);
            PathTools.CopyFolder(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, _spherePath), _outPath + _spherePath);
            // After this step the sphere paths are absolute under the output root; calling
            // PrepareData again would prefix the root twice, which is why Initialize first resets
            // them to relative values.
            _spherePath = _outPath + _spherePath;
            _sphereMatFilePath = _spherePath + "/material/materials.rad";
        }

        /// <summary>
        /// Removes render leftovers under both the current sphere path and the output-rooted one,
        /// so it works whether or not paths have been rooted yet.
        /// </summary>
        public void CleanSphereFolders()
        {
            if (Directory.Exists(_spherePath + "/CALROREXExport"))
                PathTools.DeleteDirectory(_spherePath + "/CALROREXExport");
            if (Directory.Exists(_spherePath + "/CALROREXLog"))
                PathTools.DeleteDirectory(_spherePath + "/CALROREXLog");
            if (Directory.Exists(_spherePath + "/CALROREXTempComputation"))
                PathTools.DeleteDirectory(_spherePath + "/CALROREXTempComputation");
            if (Directory.Exists(_outPath + _spherePath + "/CALROREXExport"))
                PathTools.DeleteDirectory(_outPath + _spherePath + "/CALROREXExport");
            if (Directory.Exists(_outPath + _spherePath + "/CALROREXLog"))
                PathTools.DeleteDirectory(_outPath + _spherePath + "/CALROREXLog");
            if (Directory.Exists(_outPath + _spherePath + "/CALROREXTempComputation"))
                PathTools.DeleteDirectory(_outPath + _spherePath + "/CALROREXTempComputation");
        }

        /// <summary>
        /// Takes the first export subfolder, copies its preview image into the library folder as
        /// matName.png, overwriting any older image, then deletes that export folder so the next
        /// render's output is again the first subfolder.
        /// </summary>
        public void KeepPicOnly(string folderMat, string matName)
        {
            string[] subFolder = Directory.GetDirectories(_spherePath + "/CALROREXExport");
            // Throws if the render produced no export subfolder.
            string fileToCopy = subFolder[0];
            
            File.Copy( 
                fileToCopy +
                "/images/" + _picNameTLD,
                _materialsPath + "/" + folderMat + "/" + matName + ".png",
                true);

            // delete
            PathTools.DeleteDirectory(fileToCopy);
        }

        /// <summary>
        /// Same as above but copies to an explicit destination file.
        /// </summary>
        public void KeepPicOnly(string outPath)
        {
            string[] subFolder = Directory.GetDirectories(_spherePath + "/CALROREXExport");
            string fileToCopy = subFolder[0];
            
            File.Copy( 
                fileToCopy +
                "/images/" + _picNameTLD,
                outPath,
                true);

            // delete
            PathTools.DeleteDirectory(fileToCopy);
        }


    }
}
