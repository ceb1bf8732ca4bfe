/*
 * Turns a DLight probe text file into a temporary Instant JSON probe file through one lazily
 * created shared instance that owns a single ProbeFileManager; generation runs only after loading
 * succeeds.
 */
using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;
using System.IO;
using System.Windows.Forms;

namespace LanteVia.Tools
{
    public class FileParser
    {
        private static FileParser _instance;
        private ProbeFileManager _probeFileManager;

        public static FileParser GetInstance()
        {
            _instance = _instance == null ? new FileParser() : _instance;

            return _instance;
        }

        private FileParser()
        {
            _probeFileManager = new ProbeFileManager();
        }

        public bool ConvertDLightToInstantProbeFile(string dLightProbeFile, out string instantTmpFile)
        {
            bool success = false;


            instantTmpFile = "";
            // ReadAllLines throws on a missing or unreadable path, and that exception leaves this
            // method; instantTmpFile is empty on every false result.
            success = _probeFileManager.LoadFromDLightProbeFile(File.ReadAllLines(dLightProbeFile));
            if(success)
            { 
                success = _probeFileManager.GenerateInstantProbeFile(out instantTmpFile);
            }


            return success;
        }
    }
}
