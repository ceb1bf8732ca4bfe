/*
 * Support types for loading and unloading a C++ module. One exception type signals a failed load,
 * and a subtype also carries a second exception raised while the first was being handled.
 * ModuleUninitializer gathers cleanup handlers and runs them, under a lock, when the application
 * domain unloads or the process exits.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace c {
  [Serializable()]
  class ModuleLoadException : Exception
  {
    protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    public ModuleLoadException(string message, Exception innerException) : base(message, innerException) {}
    public ModuleLoadException(string message) : base(message) {}

    /// <summary>
    /// Fixed message text offered as a prefix for the nested case.
    /// </summary>
    public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
  };

  [Serializable()]
  class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    /// <summary>
    /// Placeholders, in order: the exception type, the message, the primary (inner) exception and
    /// the nested exception.
    /// </summary>
    private static readonly string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      // Reads back the value that GetObjectData stores under the same "NestedException" key.
      NestedException = (Exception) info.GetValue("NestedException", typeof(Exception));
    }

    public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
    {
      NestedException = nestedException;
    }

    public Exception NestedException
    {
      get
      {
        return bug;
      }
      set
      {
        bug = value;
      }
    }
    Exception bug;

    override public string ToString()
    {
    // Null parts become empty strings so the format string always receives four non-null values.
    string innerStr = InnerException != null ? InnerException.ToString() : String.Empty;
    string nestedStr = NestedException != null ? NestedException.ToString() : String.Empty;
    return String.Format(formatString, GetType(), Message != null ? Message : String.Empty, innerStr != null ? innerStr : String.Empty, nestedStr != null ? nestedStr : String.Empty);
    }

    [SecurityCritical()]
    override public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("NestedException", NestedException, typeof(Exception));
    }
  };

  /// <summary>
  /// A Stack of EventHandler delegates; because Stack enumerates from the top, handlers run in
  /// reverse order of registration: if A then B are added, B runs first.
  /// </summary>
  sealed class ModuleUninitializer : Stack
  {
  private static object @lock = new object();
    /// <summary>
    /// Built on first use of the class; its private constructor subscribes the unload handler at
    /// that moment.
    /// </summary>
    internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

    [SecuritySafeCritical()]
    internal void AddHandler(EventHandler handler)
    {
      bool lockTaken = false;
      try {
        // The lockTaken flag makes the finally block call Exit only if Enter actually acquired the
        // lock.
        Monitor.Enter(@lock, ref lockTaken);    
        // Prepares the delegate ahead of time so it can run during shutdown.
        RuntimeHelpers.PrepareDelegate(handler);
        Push(handler);
      }
      finally {
        if (lockTaken)  Monitor.Exit(@lock);
      }
    }

    [SecurityCritical()]
    static ModuleUninitializer() {}

    [SecuritySafeCritical()]
    private ModuleUninitializer()
    {
      EventHandler handler = new EventHandler(SingletonDomainUnload);
      // One handler is subscribed to both events; handlers are not popped after running, so each
      // raised event runs the whole stack again.
      AppDomain.CurrentDomain.DomainUnload += handler;
      AppDomain.CurrentDomain.ProcessExit  += handler;
    }

    [PrePrepareMethod()]
    [SecurityCritical()]
    private void SingletonDomainUnload(object source, EventArgs arguments)
    {
      bool lockTaken = false;
		try
		{
            Monitor.Enter(@lock, ref lockTaken);
			
			foreach (EventHandler handler in this)
			{
				handler.Invoke(source, arguments);
			}
		}
		finally
		{
		  if (lockTaken)  Monitor.Exit(@lock);
		}
        
    }
  };
}
