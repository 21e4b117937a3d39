/*
 * The program's folders: the work folder (the common data folder, set at start), the folders
 * under it named in Defs.ApplicationFolders, and the default report templates, which lie in a
 * Templates folder beside the program.
 */
using System;
using System.IO;
using static BildDokument.Helpers.TemplateFilesHelper;

namespace BildDokument.Helpers
{
    public static class FilesystemHelper
    {
        static string workfolder;

        public static void SetWorkFolder(string folder)
        {
            workfolder = folder;
        }

        /// <summary>
        /// Creates the work folder and each application folder under it where missing.
        /// </summary>
        public static void CreateProfileFileStructure()
        {
            Directory.CreateDirectory(workfolder);
            foreach (Defs.ApplicationFolders folder in Enum.GetValues(typeof(Defs.ApplicationFolders)))
                GetApplicationFolder(folder);
        }

        public static string GetDefaultTemplateFilename(TemplateFiles template)
        {
            string programfolder = Path.GetDirectoryName(typeof(FilesystemHelper).Assembly.Location);
            return Path.Combine(programfolder, "Templates", GetFileName(template));
        }

        /// <summary>
        /// The folder under the work folder, created if missing: ImageCache gives {work folder}\ImageCache.
        /// </summary>
        public static string GetApplicationFolder(Defs.ApplicationFolders folder)
        {
            string path = Path.Combine(workfolder, folder.ToString());
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
