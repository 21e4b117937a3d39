/*
 * Looks for a newer published version of the program and downloads its installer. The update
 * source (Settings.UpdateUrl, an http or file address) publishes per application id a folder
 * holding version.txt: the newest version on the first line and the installer's files on the
 * lines after it, each a file name in the same folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;

namespace BildDokument.Controllers
{
    public class UpdateController
    {
        private static UpdateController instance;

        private string[] publishedFiles = new string[0];

        public static UpdateController Instance
        {
            get { return instance ?? (instance = new UpdateController()); }
        }

        /// <summary>
        /// The update source; from Settings.UpdateUrl unless set otherwise.
        /// </summary>
        public string Source { get; set; } = Properties.Settings.Default.UpdateUrl;

        public string FoundVersion { get; private set; }

        /// <summary>
        /// The downloaded installer files; empty before FetchUpdate.
        /// </summary>
        public string[] FoundFiles { get; private set; } = new string[0];

        /// <summary>
        /// True when the source publishes a newer version of the application than the running
        /// program exeName (a file in the program's folder); false when no source is set.
        /// </summary>
        public bool SearchForUpdate(string appId, string exeName)
        {
            if (string.IsNullOrWhiteSpace(Source))
            {
                return false;
            }
            string[] lines;
            using (var client = new WebClient())
            {
                lines = client.DownloadString(GetAddress(appId, "version.txt"))
                    .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim()).ToArray();
            }
            FoundVersion = lines[0];
            publishedFiles = lines.Skip(1).ToArray();

            string exe = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), exeName);
            Version running = AssemblyName.GetAssemblyName(exe).Version;
            return new Version(FoundVersion) > running;
        }

        public string GetWorkFolder(string appId, bool create)
        {
            string folder = Path.Combine(Path.GetTempPath(), appId, "Update");
            if (create)
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        /// <summary>
        /// Downloads the files of the version SearchForUpdate found into folder.
        /// </summary>
        public void FetchUpdate(string appId, string folder)
        {
            var files = new List<string>();
            using (var client = new WebClient())
            {
                foreach (string name in publishedFiles)
                {
                    string target = Path.Combine(folder, name);
                    client.DownloadFile(GetAddress(appId, name), target);
                    files.Add(target);
                }
            }
            FoundFiles = files.ToArray();
        }

        private Uri GetAddress(string appId, string file)
        {
            return new Uri(new Uri(Source.TrimEnd('/') + "/"), appId + "/" + file);
        }
    }
}
