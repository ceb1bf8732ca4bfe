using System;
using System.Globalization;
using System.Windows.Forms;

namespace CLauncher
{
    /// <summary>
    /// Console start of the program: the same DLightSimulator as LanteViaGUI, in console mode. "-b batch.dlsb"
    /// runs the batch and exits when it is done; a bad command line prints the help and exits.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
            LanteVia.Data.Initialize(LanteVia.MODE.MODE_CONSOLE);
            LanteVia.DLightSimulator simulator = new LanteVia.DLightSimulator(args);
            // Runs after the simulator's own Shown handler: nothing loaded means the help was printed.
            simulator.Shown += (s, e) => { if (string.IsNullOrEmpty(LanteVia.Data.ProjectFilename)) Application.Exit(); };
            // A batch that ends without its computation (its project could not be loaded) ends the console start too.
            Timer ended = new Timer { Interval = 500 };
            ended.Tick += (s, e) => { if (LanteVia.Data.BatchStep == LanteVia.BATCHSTEP.BATCHSTEP_ENDING) Application.Exit(); };
            ended.Start();
            Application.Run(simulator);
            // Under Mono, Application.Exit called from the engine's thread (batch done) ends the loop without FormClosed,
            // so the engine bridge's thread, which Quit would stop, is stopped here.
            LanteVia.Data.EngineBridge.KillThread();
        }
    }
}
