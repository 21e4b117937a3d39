/*
 * Downloads a remote-assistance client executable from a configured URL and starts it.
 * LaunchRemoteAssistanceApp calls Download with the user's temp folder and then runs the saved
 * file; both methods log a failure through LogController before letting an exception escape.
 */
using BildDokument.Controllers;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace BELNOLIO.Helpers
{
    public class RemoteAssistanceHelper
    {
        public const string RACLIENTURL = "https://files.example/files/TeamViewerQS_sv.exe";

        public static string Download(string workDir)
        {
            try
            {
                var url = BildDokument.Properties.Settings.Default.RemoteAssistanceUrl;   // RACLIENTURL unless set
                var filepath = workDir;
                // The local file name is the last segment of the URL, so a file of that name
                // already in workDir is overwritten.
                var filename = System.IO.Path.GetFileName(url);
                filepath = Path.Combine(filepath, filename);

                // OR-ing keeps the protocols already enabled for the process and only adds TLS
                // 1.2.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                using (WebClient client = new WebClient())
                    client.DownloadFile(new Uri(url), filepath);
                return filepath;
            }
            catch (Exception exception)
            {
                var message = $"TeamViewerController.Download(): {exception.Message}";
                LogController.Instance.ItemError(message);
                // Callers get a new exception carrying the logged message, which is prefixed with
                // a method label.
                throw new Exception(message);
            }
        }

        public static void LaunchRemoteAssistanceApp()
        {
            try
            {
                var filepath = Download(System.IO.Path.GetTempPath());

                // Disposing the Process object releases its handle only; the started client keeps
                // running.
                using (var process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo
                    {
                        FileName = filepath,
                        WindowStyle = ProcessWindowStyle.Normal
                    };
                    process.Start();
                    LogController.Instance.ItemDebug("Executed TeamViewer Client");
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError($"LaunchRemoteAssistanceApp(): {ex.Message}");
                throw;
            }
        }
    }
}
