/*
 * Hosts a CefSharp Chromium browser inside a WinForms user control and creates it lazily on the
 * first SetUrl, applying the public CefState fields as browser settings at that moment. A keyboard
 * handler forwards registered hotkeys pressed inside the page to the form's thread. F5 reloads the
 * last address given to SetUrl, and downloads raise events and then open a save dialog.
 */
using CefSharp;
using CefSharp.WinForms;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;



using System.Security.Cryptography;

using LanteVia.EngineWrapper;


using LanteVia.Tools;

namespace LanteVia.Vue.Browser
{
	public class BrowserUc : UserControl, IDLSUserControlFunc
	{

		public ChromiumWebBrowser chromeBrowser;

		/// <summary>
		/// These four fields are read only inside InitializeChromium, so they must be set before
		/// the first SetUrl to have any effect.
		/// </summary>
		public CefState WebSecurity = CefState.Enabled;
		public CefState CrossDomainSecurity= CefState.Enabled;
		public CefState WebGL = CefState.Enabled;
		public CefState ApplicationCache = CefState.Enabled;

		private System.ComponentModel.IContainer components;

		internal static class Utils
		{
			/// <summary>
			/// KeyPreview makes the form receive KeyDown before its focused child control. Each
			/// call adds another handler, so registering a key twice runs its function twice.
			/// </summary>
			public static void AddHotKey(Form form, Action function, Keys key, bool ctrl = false, bool shift = false, bool alt = false)
			{
				form.KeyPreview = true;
				form.KeyDown += (sender, e) => { if (IsHotkey(e, key, ctrl, shift, alt)) function(); };
			}

			public static bool IsHotkey(KeyEventArgs eventData, Keys key, bool ctrl = false, bool shift = false, bool alt = false)
			{
				return eventData.KeyCode == key && eventData.Control == ctrl && eventData.Shift == shift && eventData.Alt == alt;
			}

			public static bool IsBitmaskOn(int num, int bitmask)
			{
				return (num & bitmask) != 0;
			}

			/// <summary>
			/// Invoke runs the method on the thread that owns the target's handle and waits for it;
			/// before the handle exists, the method is dropped without running.
			/// </summary>
			public static void InvokeOnParent(Control control, MethodInvoker method)
			{
				Control target = control.Parent == null ? control : control.Parent;
				if (target.IsHandleCreated)
					target.Invoke(method);
			}
		}

		internal class SharpHotKey
		{

			public Keys Key;
			public int KeyCode;
			public bool Ctrl, Shift, Alt;
			public Action Callback;
			public SharpHotKey(Action callback, Keys key, bool ctrl = false, bool shift = false, bool alt = false)
			{
				Callback = callback;
				Key = key;
				// Keys values for plain keys equal Windows virtual-key codes (Keys.F5 is 116), so
				// this can be compared with CEF's windowsKeyCode.
				KeyCode = (int)key;
				Ctrl = ctrl;
				Shift = shift;
				Alt = alt;
			}
		}

		internal class KeyboardHandler : IKeyboardHandler
		{
			private Form myForm;
			/// <summary>
			/// Static list shared by every KeyboardHandler; entries are added and never removed, so
			/// each registered hotkey is matched in every browser's handler.
			/// </summary>
			public static List<SharpHotKey> Hotkeys = new List<SharpHotKey>();

			public static void AddHotKey(Form form, Action function, Keys key, bool ctrl = false, bool shift = false, bool alt = false)
			{
				// The key is registered both on the form and in the list scanned by OnKeyEvent, so
				// it fires whichever of the two receives the press.
				Utils.AddHotKey(form, function, key, ctrl, shift, alt);
				Hotkeys.Add(new SharpHotKey(function, key, ctrl, shift, alt));
			}

			public KeyboardHandler(Form form)
			{
				myForm = form;
			}

			public bool OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
			{
				return false;
			}

			public bool OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
			{
				if (type == KeyType.RawKeyDown)
				{
					CefEventFlags cefMod = modifiers;
					bool ctrl = Utils.IsBitmaskOn((int)cefMod, (int)CefEventFlags.ControlDown);
					bool shift = Utils.IsBitmaskOn((int)cefMod, (int)CefEventFlags.ShiftDown);
					bool alt = Utils.IsBitmaskOn((int)cefMod, (int)CefEventFlags.AltDown);

					foreach (var key in Hotkeys)
					{
						if (key.KeyCode == windowsKeyCode && key.Ctrl == ctrl && key.Shift == shift && key.Alt == alt)
						{
							Utils.InvokeOnParent(myForm, () => { key.Callback(); });
						}
					}

				}
				// Returns false even after a match, so CEF's default handling of the key still
				// happens.
				return false;
			}
		}


		public class DownloadHandler : IDownloadHandler
		{

			public event EventHandler<DownloadItem> OnBeforeDownloadFired;

			public event EventHandler<DownloadItem> OnDownloadUpdatedFired;

			/// <summary>
			/// Raises the event first, then continues the download under the suggested file name
			/// with a save dialog. The using block disposes the callback after Continue, and a
			/// callback that is already disposed is left alone.
			/// </summary>
			public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
			{
				if (OnBeforeDownloadFired != null)
				{
					OnBeforeDownloadFired(this, downloadItem);
				}

				if (!callback.IsDisposed)
				{
					using (callback)
					{
						callback.Continue(downloadItem.SuggestedFileName, showDialog: true);
					}
				}
			}

			public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
			{
				if (OnDownloadUpdatedFired != null)
				{
					OnDownloadUpdatedFired(this, downloadItem);
				}
			}
		}


		/// <summary>
		/// Makes SetUrl create the browser only once; it is set at the end of InitializeChromium,
		/// so if anything there throws, the next SetUrl runs it again.
		/// </summary>
		private bool _alreadyInit;
		private string _url;

		public BrowserUc()
		{
			_alreadyInit = false;
			_url = "about:blank";
			if (!ApplicationTool.IsInDesignMode())
				InitializeComponent();
		}

		public void InitializeChromium()
		{
			CefSettings settings = new CefSettings();
			settings.CachePath = Data.CEFSHARP_CACHE_PATH;

			// Cef.Initialize is process-wide and runs once per process, with Cef.Shutdown at
			// application exit; the settings must be ready before any browser is created.
			if (Cef.IsInitialized != true)
			{
				Cef.Initialize(settings);
				Application.ApplicationExit += (sender, e) => Cef.Shutdown();
			}
			chromeBrowser = new ChromiumWebBrowser(_url);
			this.Controls.Add(chromeBrowser);

			chromeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;

			var browserSettings = new BrowserSettings();

			try
			{
				// Both file-URL access settings are the opposite of the single CrossDomainSecurity
				// value: with the security enabled, a file page reads no other file or origin.
				CefState fileUrlAccess = CrossDomainSecurity == CefState.Enabled ? CefState.Disabled : CrossDomainSecurity == CefState.Disabled ? CefState.Enabled : CefState.Default;
				browserSettings.FileAccessFromFileUrls = fileUrlAccess;
				browserSettings.UniversalAccessFromFileUrls = fileUrlAccess;
				browserSettings.WebSecurity = WebSecurity;
				browserSettings.WebGl = WebGL;
				browserSettings.ApplicationCache = ApplicationCache;





				// If applying any setting throws, the error is logged, the browser keeps its
				// default settings and initialization carries on.
				chromeBrowser.BrowserSettings = browserSettings;
			}
			catch (Exception ex)
			{
				string logString = ex.Message + ex.StackTrace;
				logString += "\n\t initialize chromium failed ...";
				LoggerWrapper.PushLog(IBRenderLib.M_LOGTYPE.LOG_ERROR, logString);
			}

			chromeBrowser.DownloadHandler = new DownloadHandler();
			// ParentForm is null until the control sits on a form, and AddHotKey below
			// dereferences it, so SetUrl must not be called before the control is placed on a
			// form.
			chromeBrowser.KeyboardHandler = new KeyboardHandler(this.ParentForm);

			chromeBrowser.ResumeLayout(false);
			chromeBrowser.PerformLayout();

			// Reload loads _url, so F5 returns to the last address given to SetUrl even after the
			// page has navigated elsewhere.
			KeyboardHandler.AddHotKey(this.ParentForm, Reload, Keys.F5);

			_alreadyInit = true;
		}

		public void SpecificTranslation()
		{
		}

		public void SetUrl(string url)
		{
			_url = url;
			if(! _alreadyInit)
			{
				InitializeChromium();
			}
			chromeBrowser.Load(_url);

		}


		public void Reload()
		{
			chromeBrowser.Load(_url);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

	}
}
