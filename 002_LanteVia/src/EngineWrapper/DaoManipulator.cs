using IBRenderLib;
using System.Collections.Generic;
using System.Linq;
namespace LanteVia.EngineWrapper
{
    /// <summary>
    /// Use this class to read and save all data related object inside.
    /// </summary>
    public class DaoManipulator
    {

        /// <summary>
        /// Lazily created singleton like BaseDataRepresentation, also without locking.
        /// </summary>
        private static DaoManipulator _instance;
        private IBDAOSerializer _daoManipulator;

        /// <summary>
        /// GetInstance.
        /// return the actual EngineWrapper.DaoManipulator instance.
        /// </summary>
        public static DaoManipulator GetInstance()
        {
            // Created on first call; every caller then shares one serializer wrapper.
            _instance = _instance == null ? new DaoManipulator() : _instance;
            return _instance;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        private DaoManipulator()
        {
            // All loads and saves go through the engine's shared serializer instance.
            _daoManipulator = IBDAOSerializer.GetInstance();
        }

        
        /// <summary>
        /// Load data in the dao, from filepath.
        /// </summary>
        public void LoadDataFromFile()
        {
            // Loads from the current Data.ProjectFilename, so that must be set before calling.
            _daoManipulator.LoadData(Data.ProjectFilename);
        }

        /// <summary>
        /// Load data in the dao, from filepath.
        /// </summary>
        public void LoadDataFromFile(string path, string batchFilePath)
        {
            // Loads the project and the batch file together in one call.
            _daoManipulator.LoadData(path, batchFilePath);
        }

        /// <summary>
        /// Load batch data in the dao, from filepath.
        /// </summary>
        public void LoadBatchFile(string batchFilePath)
        {
            _daoManipulator.LoadDataFromBatch(batchFilePath);
        }

        /// <summary>
        /// Save the original data structure, with the modelpath.
        /// </summary>
        public void SaveOriginalData()
        {
            // Unlike SaveEverything, this writes the original data structure, keeping the model
            // path.
            _daoManipulator.SaveOriginalData();
        }
        
        /// <summary>
        /// Save The dao inside file.
        /// </summary>
        public void SaveEverything()
        {
            _daoManipulator.SaveData();
        }

        /// <summary>
        /// Save The dao but only the palette parameters.
        /// </summary>
        public void SavePaletteOnly()
        {
            // Writes only the palette parameters, leaving the rest of the saved data as it was.
            _daoManipulator.SavePaletteDataOnly();
        }

        /// <summary>
        /// Load paletteDAO from file.
        /// </summary>
        public void LoadPalette(string newFilename)
        {
            _daoManipulator.LoadPalette(newFilename);
        }

        /// <summary>
        /// Reload paletteDAO.
        /// </summary>
        public void ReloadPalette()
        {
            // Reloads from the current palette source; LoadPalette switches to a new file.
            _daoManipulator.ReloadPalette();
        }

        /// <summary>
        /// Import probe to the JSON in the engine.
        /// </summary>
        public void ImportProbes(string filePath)
        {
            _daoManipulator.ImportProbes(filePath);
        }
        
        /// <summary>
        /// Serialize probes.
        /// </summary>
        public void SerializeProbes(string filePath)
        {
            _daoManipulator.SerializeProbes(filePath);
        }

        /// <summary>
        /// Serialize probes from id list.
        /// </summary>
        public void SerializeProbes(string filePath, List<int> probeIdList)
        {
            // Writes only the probes whose ids appear in the list.
            _daoManipulator.SerializeProbes(filePath, probeIdList);
        }

        /// <summary>
        /// Return the base globaleDAO as readonly.
        /// </summary>
        public IBGlobalDAO GetBaseGlobaleDAO()
        {
            // The base DAO is the read-only copy; edits go through GetGlobalDAO.
            return _daoManipulator.GetBaseGlobaleDAO();
        }

        /// <summary>
        /// Return the globale DAO from serializer.
        /// </summary>
        public IBGlobalDAO GetGlobalDAO()
        {
            return _daoManipulator.GetGlobalDAO();
        }

        /// <summary>
        /// Return the painpalte DataManipulator.
        /// </summary>
        public IBPaletteDAO GetPaletteDAO()
        {
            return _daoManipulator.GetPaletteDAO();
        }

        /// <summary>
        /// Return the batchDAO.
        /// </summary>
        public IBBatchDAO GetBatchDAO()
        {
            return _daoManipulator.GetBatchDAO();
        }

        /// <summary>
        /// Getter on ModelPath.
        /// </summary>
        public string ModelPath()
        {
            // Reads the model path from the live global DAO, not the base copy.
            return _daoManipulator.GetGlobalDAO().GetSceneDAO().GetModelPath();
        }
        /// <summary>
        /// Setter on ModelPath.
        /// </summary>
        public void ModelPath(string value)
        {
            _daoManipulator.GetGlobalDAO().GetSceneDAO().SetModelPath(value);
        }
    }
}
