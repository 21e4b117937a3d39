using System;
using System.IO;
using System.Linq;
using System.Management;

namespace BeltaVex.Helpers
{
    public class PathHelper
    {
        /// <summary>
        /// Checks if the root of the path is a mapped network drive in windows.
        /// Under Windows, the root is a drive letter followed by a colon and a backslash. For example:
        /// @"C:\subfolder\file.txt"
        /// </summary>
        public static bool GetIsMappedDrive(string companypath)
        {
            try
            {
                var drives = DriveInfo.GetDrives();
                var upperroot = Path.GetPathRoot(companypath).ToUpper();
                var drive = drives.FirstOrDefault(w => (w.Name ?? string.Empty).ToUpper() == upperroot);

                if (drive == null)
                    return false;

                if (drive.DriveType == DriveType.Network)
                    return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// check if string is uri root \\servername
        /// </summary>
        public static bool IsUNC(string path)
        {
            return (path ?? string.Empty).StartsWith("\\\\");
        }

        /// <summary>
        ///  get unc-result from dirname
        ///  via the provider of a mapped network drive
        /// </summary>
        public static string GetUNCPath(string path)
        {
            if (path.StartsWith(@"\\"))
                return path;

            try
            {
                using (ManagementObject mo = new ManagementObject())
                {
                    mo.Path = new ManagementPath(string.Format("Win32_LogicalDisk='{0}'", path));

                    if (Convert.ToUInt32(mo["DriveType"]) == 4)
                        return Convert.ToString(mo["ProviderName"]);

                    return path;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Fel när UNC-sökväg skulle tas fram från " + path + " som inte verkar vara någon logisk disk i windows. Prova att använda UNC-sökväg (\\\\<servernamn>\\...) istället. Fel: " + e.Message);
            }
        }
    }
}
