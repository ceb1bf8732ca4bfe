// Stands in for CefSharp.WinForms.ChromiumWebBrowser: no registry here serves CefSharp and
// Chromium cannot run under Mono. It keeps the address it is given and shows it, with the text
// of the page when the address names a local file.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly TextBox _addressTextBox;
        private readonly RichTextBox _pageTextBox;

        public string Address { get; private set; }
        public BrowserSettings BrowserSettings { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }

        public ChromiumWebBrowser(string address)
        {
            _pageTextBox = new RichTextBox { ReadOnly = true, WordWrap = false, Dock = DockStyle.Fill };
            _addressTextBox = new TextBox { ReadOnly = true, Dock = DockStyle.Top };
            Controls.Add(_pageTextBox);
            Controls.Add(_addressTextBox);
            Load(address);
        }

        public void Load(string url)
        {
            string path = LocalPath(url);

            Address = url;
            _addressTextBox.Text = url;
            _pageTextBox.Text = path != null && File.Exists(path) ? File.ReadAllText(path) : "";
        }

        /// <summary>
        /// The file a file:// address names, without its query or fragment; null for others.
        /// "file:///C:/a b.html?x" gives "C:/a b.html" and "file:////tmp/a.html" gives "/tmp/a.html".
        /// </summary>
        private static string LocalPath(string url)
        {
            if (url == null || !url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                return null;

            string path = url.Substring("file://".Length).Split('?', '#')[0];

            path = Uri.UnescapeDataString(path);
            if (Regex.IsMatch(path, "^/+[A-Za-z]:"))
                return path.TrimStart('/');

            return "/" + path.TrimStart('/');
        }
    }
}
