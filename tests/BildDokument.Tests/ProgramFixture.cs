using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BildDokument.Controllers;
using BildDokument.DataTypes;
using BildDokument.Helpers;

namespace BildDokument.Tests
{
    /// <summary>
    /// The program's state as MainForm_Load leaves it, on a copy of the demo company: a data folder
    /// of its own (Settings.DataPath) with a settings file holding the given profiles, loaded by
    /// Globals, and the work folder set. Every profile prints to a spool printer of its own.
    /// </summary>
    public static class ProgramFixture
    {
        public static string Start(params Profile[] profiles)
        {
            Globals.CloseVismaConnection();
            string data = Path.Combine(DemoCompany.Copy("Common"), "Data");
            Properties.Settings.Default["DataPath"] = data;
            Directory.CreateDirectory(data);
            var settings = new StdAppSettings { CompanyPath = DemoCompany.Copy() };
            string printer = Guid.NewGuid().ToString("N");
            foreach (var profile in profiles)
            {
                profile.Print = true;
                profile.PrinterName = printer + profile.ProfileName;
            }
            settings.Templates.AddRange(profiles);
            StdAppSettings.SerializeToXML(new List<StdAppSettings> { settings }, Path.Combine(data, Defs.SettingsFilename));

            Globals.Instance.Load();
            FilesystemHelper.SetWorkFolder(Globals.Instance.GetCommonDataDir());
            FilesystemHelper.CreateProfileFileStructure();
            ApplicationController.DisableGui = true;
            return data;
        }

        /// <summary>
        /// Makes the job of the named profile, lets the test fill in what the job needs, runs it and
        /// returns what the report printed.
        /// </summary>
        public static string Run<T>(string profile, Action<T> fill = null) where T : Job
        {
            var job = (T)ApplicationController.CreateJobFromName(profile);
            job.CommandLineJob = true;
            fill?.Invoke(job);
            ApplicationController.RunJob(job);
            string spool = Path.Combine(Path.GetTempPath(), "BildDokumentSpool", job.Settings.PrinterName);
            return File.ReadAllText(Directory.GetFiles(spool).Single());
        }
    }
}
