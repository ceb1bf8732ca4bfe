/*
 * Wraps the native serializer as a lazily built singleton. Load calls fill the engine's project,
 * batch, palette and probe data, and save calls write them out. The getters hand out new wrappers
 * over the pointers the serializer returns. The two STATIC methods use no instance: one reads a
 * batch file into its own native batch record, and the other reads a probe file into a caller's
 * probe list.
 */
using System;
using System.Collections.Generic;

namespace IBRenderLib
{
    /// <summary>
    /// Reads and writes the project, batch, palette and probe files through the native serializer.
    /// </summary>
    public unsafe class IBDAOSerializer
    {
        private static IBDAOSerializer _instance = null;
        private DAOSerializer* _daoSerializer;

        private IBDAOSerializer()
        {
            _daoSerializer = Module1.DAOSerializer_GetInstance();
        }

        public static IBDAOSerializer GetInstance()
        {
            // Built on the first call, after which the same object is returned every time.
            _instance = _instance ?? new IBDAOSerializer();
            return _instance;
        }

        public void LoadData(string projectFile)
        {
            // A null batch file loads the project alone; the two-argument overload passes both
            // paths to the same native call.
            Module1.DAOSerializer_LoadData(_daoSerializer, projectFile, null);
            GC.KeepAlive(this);
        }

        public void LoadData(string projectFile, string batchFile)
        {
            Module1.DAOSerializer_LoadData(_daoSerializer, projectFile, batchFile);
            GC.KeepAlive(this);
        }

        public void LoadDataFromBatch(string batchFile)
        {
            Module1.DAOSerializer_LoadDataFromBatch(_daoSerializer, batchFile);
            GC.KeepAlive(this);
        }

        public void SaveData()
        {
            Module1.DAOSerializer_SaveData(_daoSerializer);
            GC.KeepAlive(this);
        }

        public void SaveOriginalData()
        {
            Module1.DAOSerializer_SaveOriginalData(_daoSerializer);
            GC.KeepAlive(this);
        }

        public void SavePaletteDataOnly()
        {
            Module1.DAOSerializer_SavePaletteDataOnly(_daoSerializer);
            GC.KeepAlive(this);
        }

        public void LoadPalette(string paletteFile)
        {
            Module1.DAOSerializer_LoadPalette(_daoSerializer, paletteFile);
            GC.KeepAlive(this);
        }

        public void ReloadPalette()
        {
            Module1.DAOSerializer_ReloadPalette(_daoSerializer);
            GC.KeepAlive(this);
        }

        public void ImportProbes(string probeFile)
        {
            Module1.DAOSerializer_ImportProbes(_daoSerializer, probeFile);
            GC.KeepAlive(this);
        }

        public void SerializeProbes(string filePath)
        {
            // A null id list is passed when no probes are chosen; the overload below passes the
            // chosen ids to the same native call.
            Module1.DAOSerializer_SerializeProbes(_daoSerializer, filePath, null);
            GC.KeepAlive(this);
        }

        public void SerializeProbes(string filePath, List<int> probeIds)
        {
            Module1.DAOSerializer_SerializeProbes(_daoSerializer, filePath, probeIds);
            GC.KeepAlive(this);
        }

        public IBGlobalDAO GetGlobalDAO()
        {
            // Each call builds a new wrapper. Wrappers hold only the native pointer and no data of
            // their own, so edits through any of them act on native memory.
            IBGlobalDAO result = new IBGlobalDAO(Module1.DAOSerializer_GetGlobalDAO(_daoSerializer));
            GC.KeepAlive(this);
            return result;
        }

        // The global settings as they were loaded from the project file
        public IBGlobalDAO GetBaseGlobaleDAO()
        {
            IBGlobalDAO result = new IBGlobalDAO(Module1.DAOSerializer_GetBaseGlobalDAO(_daoSerializer));
            GC.KeepAlive(this);
            return result;
        }

        public IBPaletteDAO GetPaletteDAO()
        {
            IBPaletteDAO result = new IBPaletteDAO(Module1.DAOSerializer_GetPaletteDAO(_daoSerializer));
            GC.KeepAlive(this);
            return result;
        }

        public IBBatchDAO GetBatchDAO()
        {
            IBBatchDAO result = new IBBatchDAO(Module1.DAOSerializer_GetBatchDAO(_daoSerializer));
            GC.KeepAlive(this);
            return result;
        }

        // Reads a batch file without loading it in the engine
        public static IBBatchDAO STATICLoadDataFromBatch(string batchFile)
        {
            // Uses no instance, so it runs without GetInstance having been called.
            return new IBBatchDAO(Module1.DAOSerializer_STATICLoadDataFromBatch(batchFile));
        }

        // Fills data with the probes of a probe list file
        public static void STATICLoadProbeData(string probeFile, IBProbeListDAO data)
        {
            // data must not be null, because its native pointer is read before the call; the
            // probes are stored in the native list that data built in its constructor.
            Module1.DAOSerializer_STATICLoadProbeData(probeFile, data.GetNative());
        }
    }
}
