// Stand-in for the native rendering engine (logger, system paths, string table): keeps pushed log lines until
// popped and appends them to a log file; gives the temporary compute folder; keeps the translated strings.
using System;
using System.Collections.Generic;
using System.IO;

public static class Logger
{
    private static readonly object Lock = new object();
    private static readonly List<string> Messages = new List<string>();
    private static readonly List<int> Errors = new List<int>();

    public static readonly string FilePath = Path.Combine(Path.Combine(Path.GetTempPath(), "LanteVia"), "LanteVia.log");

    public static void Push(string level, string message, string information = "", int errorCode = -1)
    {
        string line = string.Format("[{0:yyyy-MM-dd HH:mm:ss}] {1}: {2}{3}\n", DateTime.Now, level, message,
            string.IsNullOrEmpty(information) ? "" : " (" + information + ")");
        lock (Lock)
        {
            Messages.Add(line);
            if (errorCode >= 0)
                Errors.Add(errorCode);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.AppendAllText(FilePath, line);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }

    public static List<string> Pop()
    {
        lock (Lock)
        {
            List<string> popped = new List<string>(Messages);
            Messages.Clear();
            return popped;
        }
    }

    public static List<int> ErrorStack()
    {
        lock (Lock)
            return new List<int>(Errors);
    }
}

public static partial class Module1
{
    private static readonly Dictionary<int, string> TranslatedData = new Dictionary<int, string>();

    public static void IBNATIVE_Logger_PushLog(int type, string typeName, string message, string information, bool isError)
    {
        Logger.Push(typeName, message, information, isError ? type : -1);
    }

    public static List<string> IBNATIVE_Logger_PopMsgList()
    {
        return Logger.Pop();
    }

    public static List<int> IBNATIVE_Logger_GetErrorStack()
    {
        return Logger.ErrorStack();
    }

    public static string IBNATIVE_Logger_GetLogFilePath()
    {
        return Logger.FilePath;
    }

    public static string IBNATIVE_SystemUtils_TemporaryComputeDirectory()
    {
        string directory = Path.Combine(Path.Combine(Path.GetTempPath(), "LanteVia"), "compute");
        Directory.CreateDirectory(directory);
        return directory.Replace('\\', '/') + "/";
    }

    // The engine's string table: entry n is looked up under the key "TL_TLDATA_<n>".
    public static string IBNATIVE_TLConstante_GetDataKey(int a0)
    {
        return "TL_TLDATA_" + a0;
    }

    public static void IBNATIVE_TLConstante_TranslateData(int a0, string a1)
    {
        lock (TranslatedData)
            TranslatedData[a0] = a1;
    }
}
