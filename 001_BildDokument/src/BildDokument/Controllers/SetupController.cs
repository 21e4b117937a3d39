/*
 * Prepares a machine for the program (BildDokument.exe /setup): the common data folder with its
 * folder structure, and a settings file with the defaults, or the settings already there, with a
 * profile of each kind on the default templates when it has none. When
 * the installer leaves a setup document (setup.xml beside the program), its company, installation
 * and common-files paths go into the settings.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using BELNOLIO.Setup.Models;
using BildDokument.DataTypes;
using BildDokument.Helpers;

namespace BildDokument.Controllers
{
    public static class SetupController
    {
        public static void Setup()
        {
            string datadir = Globals.Instance.GetCommonDataDir();
            string file = Path.Combine(datadir, Defs.SettingsFilename);
            StdAppSettings settings = File.Exists(file) ? StdAppSettings.DeserializeFromXML(file)[0] : new StdAppSettings();

            string document = Path.Combine(Path.GetDirectoryName(typeof(SetupController).Assembly.Location), "setup.xml");
            if (File.Exists(document))
            {
                VismaSetupConfig config = VismaSetupConfig.CreateFrom(XDocument.Load(document));
                settings.CompanyPath = config.CompanyPath ?? settings.CompanyPath;
                settings.AdkPath = config.VismaAdminInstallDir ?? settings.AdkPath;
                settings.CommonFiles = config.VismaAdminCommonFilesDir ?? settings.CommonFiles;
            }

            if (settings.Templates.Count == 0)
            {
                settings.Templates.AddRange(new Profile[] {
                    new ArticleSettings { ProfileName = "Artiklar", Query = "select artnr from art order by artnr", Preview = true },
                    new ArticleSettingsCustom1 { ProfileName = "Lagerlista", Preview = true },
                    new OfferSettings { ProfileName = "Offert", Preview = true },
                    new OfferCustom1Settings { ProfileName = "Gruppoffert", Preview = true },
                    new OrderSettings { ProfileName = "Order", Preview = true },
                    new BookingSettings { ProfileName = "Beställning", Preview = true },
                    new PriceListJobSettings { ProfileName = "Prislista", Preview = true } });
            }

            FilesystemHelper.SetWorkFolder(datadir);
            FilesystemHelper.CreateProfileFileStructure();
            StdAppSettings.SerializeToXML(new List<StdAppSettings> { settings }, file);
        }
    }
}
