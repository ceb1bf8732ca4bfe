/*
 * Launches the GUI: sets process-wide culture and Windows Forms rendering defaults, initializes
 * shared data in GUI mode, then runs the simulator form built from the command-line arguments. Any
 * exception is shown, logged as critical when possible, and ends the process with exit code 1.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using LanteVia;
using LanteVia.EngineWrapper;

namespace LanteViaGUI
{
    static class Program
    {

        private static void PrepareEnvironment()
        {
            CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-US");
            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
        }

        private static void PrepareInstant(string[] args, out DLightSimulator sims)
        {
            LanteVia.Data.Initialize( LanteVia.MODE.GUI );
            sims = new LanteVia.DLightSimulator(args);
        }

        /// <summary>
        /// Main work.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                DLightSimulator laSimulator = null;

                PrepareEnvironment();
                PrepareInstant(args, out laSimulator);

                Application.Run(laSimulator);
            }
            catch (Exception ex)
            {
                string msg = ex.Message + ex.StackTrace;
                System.Windows.Forms.MessageBox.Show(msg);

                try
                {
                    // The nested try keeps a logging failure from skipping the exit; that failure
                    // is shown in its own message box instead.
                    LoggerWrapper.PushLog(IBRenderLib.M_LOGTYPE.M_CRITICAL, msg);
                }
                catch (System.Exception ex2)
                {
                    System.Windows.Forms.MessageBox.Show("Can't log on file:\n" + ex2.Message + ex2.StackTrace);
                }

                System.Environment.Exit(1);
            }
        }
    }
}
