/*
 * Reserves a temporary file for the life of the object and deletes it when disposed or, failing
 * that, when finalized.
 */
using System.IO;

namespace BELNOLIO.Utils
{
    public sealed class FileResource : System.IDisposable
    {
        string filename;

        public FileResource()
        {
            // GetTempFileName creates an empty file on disk, so the path already exists when the
            // constructor returns.
            filename = Path.GetTempFileName();
        }

        ~FileResource()
        {
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch
                {

                }
            }
        }

        public string Filename
        {
            get { return filename; }
        }

        /// <summary>
        /// Deletion errors are ignored; suppressing finalization afterwards stops the finalizer
        /// from trying again.
        /// </summary>
        public void Dispose()
        {
            try
            {
                File.Delete(filename);
            }
            catch
            {

            }
            System.GC.SuppressFinalize(this);
        }
    }
}
