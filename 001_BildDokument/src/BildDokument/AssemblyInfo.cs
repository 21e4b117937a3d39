/*
 * The program's title, version and file name, read from its own assembly.
 */
using System.IO;
using System.Reflection;

namespace BildDokument
{
    public static class AssemblyInfo
    {
        static readonly Assembly assembly = typeof(AssemblyInfo).Assembly;

        /// <summary>
        /// The assembly title, or the assembly name where no title is given.
        /// </summary>
        public static string Title
        {
            get
            {
                var attr = assembly.GetCustomAttribute<AssemblyTitleAttribute>();
                return string.IsNullOrEmpty(attr?.Title) ? assembly.GetName().Name : attr.Title;
            }
        }

        public static string Version => assembly.GetName().Version.ToString();

        public static string ExeName => Path.GetFileName(assembly.Location);
    }
}
