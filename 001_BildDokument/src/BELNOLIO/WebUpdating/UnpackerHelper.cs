/*
 * Runs an external unpacker on a setup file and inspects what it extracts into a work folder. The
 * caller sets WorkFolder and Unpacker, calls UnPack to extract into WorkFolder, then
 * LoadInstructions to read update rules from the "{tmp}" subfolder, and GetFiles to list the files
 * under a given subfolder as relative paths. Instructions is shared state: LoadInstructions
 * replaces it and SaveInstructions writes it out.
 */
using BildDokument.Controllers;
using BELNOLIO.WebUpdating.Models;
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace BELNOLIO.WebUpdating
{
    public class UnpackerHelper
    {
        private const string InstructionsFilename = "Instructions.xml";
        private const string UnPackerFileName = "InnoUnp.exe";

        public string WorkFolder { get; set; }
        public string Unpacker { get; set; }
        public int WaitTime { get; set; }

        public UpdateInstructionModel Instructions { get; set; }

        public UnpackerHelper()
            : base()
        {
            // The default time allowed for the unpacker process is 60000 ms, one minute.
            WaitTime = 60000;
        }

        private string GetCommandString(string workfolder, string setupfile)
        {
            // Builds the argument string: the fixed switches -x and -y, the work folder after -d,
            // then the setup file, each path passed through QuoteSafe and wrapped in double
            // quotes.
            return string.Format(" -x -y -d\"{0:s}\" \"{1:s}\"", QuoteSafe(workfolder), QuoteSafe(setupfile));
        }

        /// <summary>
        /// Strips double quotes and doubles a trailing backslash, because under Windows argument
        /// rules a backslash right before the closing quote would escape it. Example: C:\work\
        /// becomes C:\work\\, which inside quotes parses back to C:\work\.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            value = value.Replace("\"", string.Empty);
            return value.EndsWith("\\") ? value + "\\" : value;
        }

        private enum InternalFiles
        {
            Instructions,
            UnPacker
        }

        private static string GetNameFor(InternalFiles file)
        {
            switch (file)
            {
                case InternalFiles.Instructions: return InstructionsFilename;
                case InternalFiles.UnPacker: return UnPackerFileName;
                default:
                    // Any enum value added without a case here throws.
                    throw new NotImplementedException("GetNameFor: " + file.ToString());
            }
        }

        private void SaveInstructions()
        {
            string instructionsfile = GetNameFor(InternalFiles.Instructions);
            string filename = System.IO.Path.Combine(WorkFolder, instructionsfile);

            XmlSerializer xsUpdateInstructions =
                new XmlSerializer(typeof(UpdateInstructionModel[]));
            TextWriter writer = new StreamWriter(filename);
            try
            {
                // The file holds an array, and only one element is written; LoadInstructions reads
                // back the first element.
                UpdateInstructionModel[] s = new UpdateInstructionModel[1];
                s[0] = Instructions;
                xsUpdateInstructions.Serialize(writer, s);
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Reads WorkFolder\{tmp}\Instructions.xml. When that file is absent, it builds default
        /// instructions and saves them through SaveInstructions to WorkFolder\Instructions.xml. A
        /// file holding an empty array leaves Instructions null. Errors are logged at debug level
        /// and thrown again.
        /// </summary>
        public void LoadInstructions()
        {
            Instructions = null;
            try
            {
                string instructionsfile = GetNameFor(InternalFiles.Instructions);
                string filename = Path.Combine(WorkFolder, "{tmp}");
                filename = Path.Combine(filename, instructionsfile);

                if (!File.Exists(filename))
                {
                    Instructions = new UpdateInstructionModel();
                    Instructions.NeverOverwrites.Add(@"{app}\texter.cds");
                    Instructions.NeverOverwrites.Add(@"{app}\texter.cds");
                    SaveInstructions();
                    return;
                }

                XmlSerializer xsUpdateInstructions =
                    new XmlSerializer(typeof(UpdateInstructionModel[]));
                TextReader reader = new StreamReader(filename);
                try
                {
                    UpdateInstructionModel[] s =
                    (UpdateInstructionModel[])xsUpdateInstructions.Deserialize(reader);
                    if (s != null && s.Length > 0)
                    {
                        this.Instructions = s[0];
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemDebug("LoadInstructions failed", ex);
                throw ex;
            }
        }

        public void UnPack(string filename)
        {
            try
            {
                string argument = GetCommandString(this.WorkFolder, filename);

                using (var process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo(this.Unpacker);
                    process.StartInfo.Arguments = argument;
                    // With UseShellExecute set, the WindowStyle setting takes effect and hides the
                    // unpacker's window.
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    LogController.Instance.ItemDebug("Unpacking with: " + Unpacker);
                    LogController.Instance.ItemDebug("args" + argument);
                    process.Start();
                    LogController.Instance.ItemDebug("Executed unpacker");
                    // On timeout the process is killed before throwing, so no unpacker is left
                    // running. A nonzero exit code also counts as failure, so the last log line
                    // only reports 0.
                    if (!process.WaitForExit(WaitTime)) {
                        process.Kill();
                        throw new Exception(string.Format("Utility did not exit within {0:d} ms", WaitTime));
                    }
                    if (process.ExitCode != 0) {
                        throw new Exception(string.Format("Incorrect exitcode from utility {0:d}", process.ExitCode));
                    }
                    LogController.Instance.ItemDebug(string.Format("Unpacker exited with errorcode {0:d}", process.ExitCode));
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemDebug("Unpacker failed miserably", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Paths under "{app}" are returned as listed. For every other folder, each path loses
        /// every occurrence of the DraraLix\OnlineOrder\ segment.
        /// </summary>
        public string[] GetFiles(string folder)
        {
            if (folder == "{app}")   // Main App
            {
                return this.GetPFFiles(folder);
            }
            else  // COmmonfiles
            {
                string[] files = GetPFFiles(folder);
                for (int i = 0; i < files.Length; i++)
                {
                    files[i] = files[i].Replace(@"DraraLix\OnlineOrder\", "");
                }
                return files;
            }
        }

        /// <summary>
        /// Lists every file below WorkFolder\folder, searching all subfolders, as paths relative to
        /// that folder. A missing folder yields an empty array.
        /// </summary>
        public string[] GetPFFiles(string folder)
        {
            string path = System.IO.Path.Combine(WorkFolder, folder);
            if (!System.IO.Directory.Exists(path))
            {
                return new string[0];
            }

            string[] files = System.IO.Directory.GetFiles(path, "*.*", System.IO.SearchOption.AllDirectories);

            for (int i = 0; i < files.Length; i++)
            {
                files[i] = ToRelativePath(path, files[i]);
            }

            return files;
        }

        /// <summary>
        /// A null or empty path gives null, an empty base returns the path unchanged, and a
        /// relative path is returned as it is. For an absolute path, the base gets a trailing "/"
        /// so MakeRelativeUri treats it as a folder, and the result is unescaped with each "/"
        /// turned into the platform separator. Example: base C:\w\app and path C:\w\app\sub\a b.txt
        /// give sub\a b.txt.
        /// </summary>
        public static string ToRelativePath(string basePath,
   string path)
        {
            if (String.IsNullOrEmpty(path)) return null;
            if (String.IsNullOrEmpty(basePath)) return path;

            Uri pathUri = new Uri(path, UriKind.RelativeOrAbsolute);
            if (pathUri.IsAbsoluteUri)
            {
                Uri folderUri = new Uri(basePath + "/", UriKind.Absolute);
                return System.Uri.UnescapeDataString(
                  folderUri.MakeRelativeUri(pathUri).ToString()).Replace(
                  '/', Path.DirectorySeparatorChar);
            }

            return path;
        }
    }
}
