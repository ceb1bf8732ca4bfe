/*
 * Converts DLight probe lines into an in-memory list of probes and writes that list as Instant
 * JSON into a new temporary file. Loading must run first, since generation only serializes
 * whatever the list holds. Both steps log exceptions and report failure through their bool result
 * instead of throwing.
 */
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;

namespace LanteVia.Tools
{
    class ProbeFileManager
    {
        /// <summary>
        /// Static, so every instance shares it, and each new ProbeFileManager replaces the list
        /// that all instances see.
        /// </summary>
        static List<ProbeDescription> probeList;

        public ProbeFileManager()
        {
            probeList = new List<ProbeDescription>();
        }

        // in the dlight format, look direction is -normal

        public bool LoadFromDLightProbeFile(string[] fileLines)
        {
            bool success = false;
            try
            {
                probeList.Clear();
                foreach (string line in fileLines)
                {
                    // Only lines starting with # are skipped; a blank line is parsed, fails and
                    // ends the load with false.
                    if (!line.StartsWith("#"))
                    {
                        ProbeDescription probe = new ProbeDescription();

                        // Split() with no arguments splits on any whitespace, so doubled spaces
                        // yield empty tokens that make float.Parse throw; tokens after the sixth
                        // are ignored.
                        string[] splittedLine = line.Split();
                        probe.ScenePosition.X = float.Parse(splittedLine[0], CultureInfo.InvariantCulture);
                        probe.ScenePosition.Y = float.Parse(splittedLine[1], CultureInfo.InvariantCulture);
                        probe.ScenePosition.Z = float.Parse(splittedLine[2], CultureInfo.InvariantCulture);
                        probe.SceneNormal.X = float.Parse(splittedLine[3], CultureInfo.InvariantCulture);
                        probe.SceneNormal.Y = float.Parse(splittedLine[4], CultureInfo.InvariantCulture);
                        probe.SceneNormal.Z = float.Parse(splittedLine[5], CultureInfo.InvariantCulture);
                        // Example: 1 2 3 0 0 1 gives position (1, 2, 3), normal (0, 0, 1), look
                        // position (1, 2, 4) and look direction (0, 0, -1), so the look point sits
                        // one normal length off the surface, looking back at it.
                        probe.LookPosition = probe.ScenePosition + probe.SceneNormal;
                        probe.LookDirection = -probe.SceneNormal;

                        probeList.Add(probe);
                    }
                    
                }
                // On a failed line the list keeps the probes parsed before it, since the clear
                // happened first.
                success = true;
            }
            catch(Exception ex)
            {
                string logString = ex.Message + ex.StackTrace;
                logString += "\n\t error during load probe file";
                LoggerWrapper.PushLog(IBRenderLib.M_LOGTYPE.LOG_ERROR, logString);
                success = false;
            }
            return success;
        }


        public bool GenerateInstantProbeFile(out string tempFileName)
        {
            bool success = false;
            try
            {
                // An empty list gives -1, the loop does not run, and the file holds an empty
                // ProbesList array.
                int lastProbeIndex = probeList.Count - 1;
                string content = "";
                content += @"{" + "\n";
                content += @"    " + "\"ProbeListDAO\": {" + "\n";
                content += @"        " + "\"ProbesList\": [" + "\n";
                for (int probeIndex = 0; probeIndex <= lastProbeIndex; probeIndex++)
                {
                    if (probeIndex < lastProbeIndex)
                    {
                        content += probeList[probeIndex].ToInstantFileString() + ",\n";
                    }
                    else
                    {
                        content += probeList[probeIndex].ToInstantFileString() + "\n";
                    }
                    
                }
                content += @"        " + "]" + "\n";
                content += @"    " + "}" + "\n";
                content += @"}" + "\n";

                // GetTempFileName creates an empty file with a unique name in the user's temp
                // folder; the caller receives its path, and nothing here deletes it.
                tempFileName = Path.GetTempFileName();
                using (StreamWriter str = new StreamWriter(tempFileName))
                {
                    str.Write(content);
                }
                success = true;
            }
            catch (Exception ex)
            {
                string logString = ex.Message + ex.StackTrace;
                logString += "\n\t error during generating probe file";
                LoggerWrapper.PushLog(IBRenderLib.M_LOGTYPE.LOG_ERROR, logString);
                tempFileName = "";
                success = false;
            }
            return success;
        }
    }
}
