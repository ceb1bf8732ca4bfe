using System;
using System.Collections.Generic;

namespace IBRenderLib
{
    /// <summary>
    /// The engine's logger: lines are kept until popped and appended to the log file.
    /// </summary>
    public static class IBLogger
    {
        public static void PushLog(M_LOGTYPE type, string message, string information)
        {
            bool isError = type == M_LOGTYPE.ERROR || type == M_LOGTYPE.M_CRITICAL;
            Module1.IBNATIVE_Logger_PushLog((int)type, type.ToString(), message, information, isError);
        }

        //Returns the pending messages and clears them
        public static List<string> PopMsgList()
        {
            return Module1.IBNATIVE_Logger_PopMsgList();
        }

        public static List<int> GetErrorStack()
        {
            return Module1.IBNATIVE_Logger_GetErrorStack();
        }

        public static string GetLogFilePath()
        {
            return Module1.IBNATIVE_Logger_GetLogFilePath();
        }
    }
}
