using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("LanteVia.Tests.QuitLast", "LanteVia.Tests")]

namespace LanteVia.Tests
{
    /// <summary>
    /// The program as Program.Main starts it (Data.Initialize, DLightSimulator, Application.Run), on its own
    /// UI thread, once for the whole test run; the "Quit" collection runs last and ends it.
    /// </summary>
    public static class ProgramSession
    {
        private static DLightSimulator _simulator;
        public static Thread UiThread;
        private static readonly object _lock = new object();

        public static DLightSimulator Start()
        {
            lock (_lock)
            {
                if (_simulator != null)
                    return _simulator;
                var ready = new ManualResetEventSlim();
                Exception failure = null;
                UiThread = new Thread(() =>
                {
                    try
                    {
                        CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                        InstallAnalyserTemplate();
                        Data.Initialize(MODE.GUI);
                        var simulator = new DLightSimulator(new string[0]);
                        simulator.Shown += (s, e) => { _simulator = simulator; ready.Set(); };
                        CloseForgottenDialogs();
                        Application.Run(simulator);
                    }
                    catch (Exception e) { failure = e; ready.Set(); }
                });
                UiThread.SetApartmentState(ApartmentState.STA);
                UiThread.IsBackground = true;
                UiThread.Start();
                ready.Wait(TimeSpan.FromSeconds(60));
                if (failure != null)
                    throw failure;
                return _simulator;
            }
        }

        /// <summary>
        /// A modal window that no DialogAnswerer answered within 30 s was left by a failed test: it is closed, so that
        /// the tests after it can run.
        /// </summary>
        private static void CloseForgottenDialogs()
        {
            var firstSeen = new Dictionary<Form, DateTime>();
            var timer = new System.Windows.Forms.Timer { Interval = 1000 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (!firstSeen.ContainsKey(form))
                        firstSeen[form] = DateTime.Now;
                    else if (DateTime.Now - firstSeen[form] > TimeSpan.FromSeconds(30))
                        form.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Preferences copies the analyser template from beside the executable, which under the test host is not the
        /// program's folder: put the template where a first start of the program leaves it.
        /// </summary>
        private static void InstallAnalyserTemplate()
        {
            string target = System.IO.Path.Combine(Data.INSTANT_FOLDER, Data.INSTANT_VERSION, "ExportAnalyser");
            if (System.IO.Directory.Exists(target))
                return;
            string source = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ExportAnalyser");
            System.IO.Directory.CreateDirectory(target);
            foreach (string file in System.IO.Directory.GetFiles(source))
                System.IO.File.Copy(file, System.IO.Path.Combine(target, System.IO.Path.GetFileName(file)));
        }

        public static void Ui(Action action) { Ui<object>(() => { action(); return null; }); }

        /// <summary>
        /// Runs on the UI thread and waits at most a minute: a window left open by a failed test fails the next call
        /// instead of hanging the run (the watchdog of Start then closes it).
        /// </summary>
        public static T Ui<T>(Func<T> func)
        {
            if (!Start().InvokeRequired)
                return func();
            var result = Start().BeginInvoke(func);
            if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("the UI thread is busy (a modal window left open?)");
            return (T)Start().EndInvoke(result);
        }

        /// <summary>Runs an action on the UI thread without waiting (for actions that open modal windows).</summary>
        public static void UiLater(Action action) { Start().BeginInvoke(action); }

        /// <summary>A menu item of the main window, found by its Name.</summary>
        public static ToolStripMenuItem MenuItem(string name)
        {
            return Ui(() =>
            {
                var strip = (MenuStrip)Data.MainForm.Controls.Find("_mainMenuStrip", true)[0];
                return Items(strip.Items).First(i => i.Name == name);
            });
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (var item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (var child in Items(item.DropDownItems))
                    yield return child;
            }
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMs = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Ui(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Answers every modal window that opens on the UI thread while it runs, and keeps the texts it showed.
        /// </summary>
        public sealed class DialogAnswerer : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer;
            public readonly List<string> Seen = new List<string>();
            private readonly HashSet<Form> _fileDialogs = new HashSet<Form>();

            /// <param name="filePath">if given, a file dialog (a managed window under Mono) is answered by choosing this path</param>
            public DialogAnswerer(DialogResult answer, string filePath = null)
            {
                _timer = Ui(() => new System.Windows.Forms.Timer { Interval = 100 });
                _timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (filePath != null && form.GetType().FullName.Contains("CommonDialog"))
                        {
                            if (!_fileDialogs.Add(form))
                                continue;
                            form.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = filePath;
                            form.BeginInvoke((Action)((Button)form.AcceptButton).PerformClick); // may open a question of its own
                            continue;
                        }
                        lock (Seen)
                            Seen.Add(form.Text + "|" + string.Join("|", Texts(form)) + "|" + form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form)); // a MessageBox's text (Mono)
                        form.DialogResult = answer;
                    }
                };
                Ui(() => _timer.Start());
            }

            private static IEnumerable<string> Texts(Control control)
            {
                foreach (Control child in control.Controls)
                {
                    yield return child.Text;
                    foreach (var text in Texts(child))
                        yield return text;
                }
            }

            public bool Saw(string text)
            {
                lock (Seen)
                    return Seen.Any(s => s.Contains(text));
            }

            public void Dispose()
            {
                if (UiThread.IsAlive && !Start().IsDisposed)
                    try { Ui(() => _timer.Stop()); }
                    catch (InvalidOperationException) { } // the main window closed meanwhile
            }
        }
    }

    public class QuitLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains("Quit") ? 2 : c.DisplayName == "Start" ? 0 : 1);
        }
    }
}
