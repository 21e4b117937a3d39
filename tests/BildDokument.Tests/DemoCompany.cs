using System;
using System.IO;
using BELNOLIO.Adk;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BildDokument.Tests
{
    /// <summary>
    /// A fresh copy of the demo company (stubs/demo/Company) in a temporary folder, so that a test
    /// can write to it. The accounting system's common files are found through the registry, as
    /// stubs/setup-demo.sh sets them.
    /// </summary>
    public static class DemoCompany
    {
        public static readonly string Root = FindRoot();

        public static string Copy(string folder = "Company")
        {
            string target = Path.Combine(Path.GetTempPath(), "BildDokumentTest", Guid.NewGuid().ToString("N"));
            CopyFolder(Path.Combine(Root, "stubs", "demo", folder), target);
            return target;
        }

        /// <summary>
        /// Points the library's SQL helpers at copies of the demo company and its common files.
        /// </summary>
        public static string InitSql()
        {
            string company = Copy();
            AdkUtils.InitDefaultSQLHelper(company);
            AdkUtils.InitCommonFilesHelper(Copy("Common"), company);
            return company;
        }

        /// <summary>Connects the ADK to a copy of the demo company; dispose to disconnect.</summary>
        public static AdkUtils Connect(string company = null)
        {
            var adk = new AdkUtils();
            adk.ConnectAdk(null, company ?? Copy());
            return adk;
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "demo")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }
}
