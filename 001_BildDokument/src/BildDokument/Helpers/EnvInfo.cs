/*
 * The facts shown in the system information dialog, by name: the program, its folders and files,
 * the company it works on, and the machine. Folder and file values can be opened from the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BildDokument.Helpers
{
    public static class EnvInfo
    {
        public static Dictionary<string, string> Items
        {
            get
            {
                string datadir = Globals.Instance.GetCommonDataDir();
                return new Dictionary<string, string>
                {
                    { "Program", AssemblyInfo.Title + " " + AssemblyInfo.Version },
                    { "Programmapp", Path.GetDirectoryName(typeof(EnvInfo).Assembly.Location) },
                    { "Datamapp", datadir },
                    { "Inställningsfil", Path.Combine(datadir, Defs.SettingsFilename) },
                    { "Loggfil", Path.Combine(datadir, "BildDokument.log") },
                    { "Företag", Globals.Instance.Settings?.CompanyPath ?? string.Empty },
                    { "Gemensamma filer", Globals.Instance.Settings?.CommonFiles ?? string.Empty },
                    { "Operativsystem", Environment.OSVersion.ToString() },
                    { "CLR-version", Environment.Version.ToString() },
                    { "Dator", Environment.MachineName },
                    { "Användare", Environment.UserName },
                };
            }
        }
    }
}
