/*
 * Fixed names of the program: its settings file in the common data folder, its id towards the
 * update service, and the folders it keeps under its work folder.
 */
namespace BildDokument
{
    public static class Defs
    {
        public const string SettingsFilename = "Settings.xml";
        public const string AppID = "BildDokument";

        /// <summary>
        /// Subfolders of the work folder, named as the members: resized images and exported PDF files.
        /// </summary>
        public enum ApplicationFolders
        {
            ImageCache,
            Pdf
        }
    }
}
