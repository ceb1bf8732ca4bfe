/*
 * A static bridge to the native IBLogger. It drains popped messages to the console, exposes the
 * log path and error code stack, and tags pushed entries with the caller's method and line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IBRenderLib;

namespace LanteVia.EngineWrapper
{
	public class LoggerWrapper
	{
		public static void DoLog()
		{

			List<string> debugMessages = IBLogger.PopMsgList();
			int i = -1;
			int n = debugMessages.Count;
			while ((++i) < n)
			{
				Console.Write(debugMessages.ElementAt(i));
			}
		}

		public static string GetLogFilePath()
		{
			return IBLogger.GetLogFilePath();
		}

		public static List<int> GetErrorCodeStack()
		{
			return IBLogger.GetErrorStack();
		}

		public static void PushLog(M_LOGTYPE logType, string value)
		{
			// Frame 1 is the method that called PushLog; its line number is 0 when no debug
			// symbols are available.
			System.Diagnostics.StackFrame callStack = new System.Diagnostics.StackFrame(1, true);
			string information = callStack.GetMethod().ToString() + ":" + callStack.GetFileLineNumber().ToString();
			IBLogger.PushLog(logType, value, information);
		}
	}
}
