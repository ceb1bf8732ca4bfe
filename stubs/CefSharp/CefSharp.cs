// Stands in for CefSharp.WinForms (namespace CefSharp): no registry here serves it and Chromium
// cannot run under Mono. Only the members LanteVia's BrowserUc uses; settings are kept, not used.
using System;

namespace CefSharp
{
    public enum CefState
    {
        Default = 0,
        Enabled,
        Disabled,
    }

    public enum KeyType
    {
        RawKeyDown = 0,
        KeyDown,
        KeyUp,
        Char,
    }

    [Flags]
    public enum CefEventFlags
    {
        None = 0,
        ShiftDown = 1 << 1,
        ControlDown = 1 << 2,
        AltDown = 1 << 3,
    }

    public class CefSettings
    {
        public string CachePath { get; set; }
    }

    public class BrowserSettings
    {
        public CefState FileAccessFromFileUrls { get; set; }
        public CefState UniversalAccessFromFileUrls { get; set; }
        public CefState WebSecurity { get; set; }
        public CefState WebGl { get; set; }
        public CefState ApplicationCache { get; set; }
    }

    /// <summary>
    /// Nothing to start or stop: the stand-in browser reads pages itself.
    /// </summary>
    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Ignores the settings, starts nothing and always returns true, whereas CefSharp
        /// initializes CEF with the given settings.
        /// </summary>
        public static bool Initialize(CefSettings settings)
        {
            IsInitialized = true;
            return true;
        }

        /// <summary>
        /// Only clears the flag; CefSharp shuts CEF down here.
        /// </summary>
        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }

    public class DownloadItem
    {
        public string SuggestedFileName { get; set; }
    }

    public interface IBrowser
    {
    }

    public interface IWebBrowser
    {
        string Address { get; }
        void Load(string url);
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback : IDisposable
    {
    }

    public interface IDownloadHandler
    {
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }

    public interface IKeyboardHandler
    {
        bool OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);
        bool OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey);
    }
}
