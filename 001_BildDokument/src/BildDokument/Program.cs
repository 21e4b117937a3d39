/*
 * Starts the program in one of two ways. With a "/setup" argument it runs the setup and returns,
 * setting exit code 1 if the setup fails. Otherwise it tries to pass its command line to a running
 * instance over a per-user named pipe. Only when that attempt throws does it start the pipe server
 * and open the main form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BildDokument.Controllers;
using BildDokument.Utils.Pipes;

namespace BildDokument
{
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            #region Installation

            // Counts the arguments that equal "/setup" exactly, with matching case; any count
            // above zero selects setup.
            var setup = (from a in Environment.GetCommandLineArgs()
                               where a.Equals(@"/setup")
                         select true).Count();
            if (setup > 0) // call with /setup parameter
            {
                try
                {
                    SetupController.Setup();
                }
                catch (Exception ex)
                {
                    // The installer sees a failed setup by its exit code.
                    Console.Error.WriteLine(ex.Message);
                    Environment.ExitCode = 1;
                }
                return;
            }

            #endregion

            Helpers.AssemblyLocator.Init();

            #region check if program is already started

            var firstinstance = false;

            // Logging starts before the pipe code, which reports its errors through
            // LogController.Instance.
            LogController.Init();
            // Adding the user name gives each user a separate pipe, so instances of different
            // users do not find each other.
            PipeServer.PipeName = "BildDokument" + SystemInformation.UserName;
            try
            {
                // If a server accepts within PipeClient.Timeout, the arguments go to it and this
                // process ends without a window.
                PipeClient.SendCommand(PipeServer.PipeName); // Start with Commandline
            }
            catch
            {
                firstinstance = true;
            }

            #endregion

            if (firstinstance)
            {
                // The flag is set before StartPipe because the server thread loops only while it
                // is true.
                PipeServer.StartNewPipes = true;
                PipeServer.StartPipe();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(MainForm.Instance);
            }

        }
    }
}
