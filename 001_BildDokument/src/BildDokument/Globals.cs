/*
 * Holds the application's shared state as one lazily created object plus static members: the
 * settings kept in an XML file in a common data folder, a lazily built licence object, and the
 * single open accounting database connection. Load must run before Settings or
 * GetAdminAdoConnectionString are used, because it fills the settings object and then sets up the
 * SQL and common-files helpers from its company path and credentials. CheckAndConnectAdk opens the
 * connection once at startup and CloseVismaConnection tears it down, and each also opens or closes
 * the administration log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using BELNOLIO.Adk;
using BELNOLIO.License;
using System.Globalization;
using log4net;
using BildDokument.DataTypes;
using System.Collections.Generic;
using System.ComponentModel;
using BildDokument.Controllers;
using System.Net.Mail;

namespace BildDokument
{
	class Globals
	{
		private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The shared object, the licence and the connection are static, so every caller sees the
		/// same values for the life of the process.
		/// </summary>
		private static Globals instance = null;
		private static BELNOLIOLicence lizard = null;

		private static AdkUtils adkdatabase = null;

		private static CultureInfo chosenculture = null;

		/// <summary>
		/// InnerSettings
		/// </summary>
		private StdAppSettings settings;


		/// <summary>
		/// Global instace of Globals
		/// </summary>
		static public Globals Instance
		{
			get
			{
				// Created on first access and reused afterwards, so the settings loaded into it
				// stay shared.
				if (instance == null)
				{
					instance = new BildDokument.Globals();
				}
				return instance;
			}
		}

		private string GetCommonDataFile(string filename)
		{
			return Path.Combine(GetCommonDataDir(), filename);
		}

		public string GetCommonDataDir()
		{
			// An empty configured DataPath falls back to a fixed subfolder of the machine-wide
			// application data folder; any other value is used as given.
			if(Properties.Settings.Default.DataPath == string.Empty)
                return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\DraraLix\BildDokument";
			else
				return Properties.Settings.Default.DataPath;
		}

		/// <summary>
		/// eventhandler för licens
		/// </summary>
		internal void OnValidLicense(object sender, EventArgs e)
		{
			logger.Info("License is valid");
		}

		/// <summary>
		/// Returns the common data folder
		/// </summary>
		/// <returns></returns>
		public static string GetProfileFolder()
		{
			// Reads the static field directly rather than through Instance, so the shared object
			// must already exist.
			return instance.GetCommonDataDir();
		}

		/// <summary>
		/// Returns the local administration database connection string
		/// </summary>
		/// <returns></returns>
		public static string GetAdminAdoConnectionString()
		{
			string adostring = string.Empty;
			// Passes true only for SQL Server authentication, so every other mode asks for the
			// other kind of connection string.
			if (Instance.Settings.CompanySQLAuthMode == IntegrationSqlAuthModes.SQLUser)
				adostring = AdkUtils.GetCurrentCompanyConnectionString(true);
			else
				adostring = AdkUtils.GetCurrentCompanyConnectionString(false);

			return adostring;
		}

		/// <summary>
		/// Returns the License object
		/// </summary>
		public static BELNOLIOLicence Lizard
		{
			get
			{
				// The licence is built once from License.xml in the data folder, and its
				// application name, user count and version are set only at that first creation.
				if (lizard == null)
				{
					lizard = new BELNOLIOLicence(Instance.GetCommonDataFile("License.xml"));
					lizard.App.appname = "BildDokument";
					lizard.App.users = "1";
					lizard.App.version = "1.0";
				}
				return lizard;
			}
		}

		public void Save()
		{
			string filename = GetCommonDataFile(Defs.SettingsFilename);

			string dir = Path.GetDirectoryName(filename);
			// A failure to create the folder is ignored here, so any problem shows up when the
			// serializer writes the file.
			if (!Directory.Exists(dir))
			{
				try
				{
					Directory.CreateDirectory(dir);
				}
				catch (Exception)
				{ }
			}

			// The settings file holds a list, so the single settings object is wrapped in a
			// one-item list.
			StdAppSettings.SerializeToXML(new List<StdAppSettings>() { Settings }, filename);
		}

		public void Load()
		{
			// Load from data file
			string filename = GetCommonDataFile(Defs.SettingsFilename);
			// Cleared first so that a failed read leaves null and falls through to the defaults
			// below.
			settings = null;
			try
			{
				List<StdAppSettings> settingslist = StdAppSettings.DeserializeFromXML(filename);
				// Only the first stored entry is used; a missing file, bad XML or an empty list
				// lands in the catch, is logged, and defaults are used.
				settings = settingslist[0];
			}
			catch (Exception e)
			{
				LogController.Instance.AddEvent("Inläsningsfel: " + e.Message);
			}

			// Create default if nothing found
			if (settings == null)
			{
				settings = new StdAppSettings();
			}

			if (settings.ImagePriority == null)
			{
				settings.ImagePriority = new BindingList<FolderPriorityItem>();
			}

			// An empty list gets four sources in priority order 0 to 3: profile folder, article
			// register image, default image folder, then article documents.
			if (settings.ImagePriority.Count == 0)
			{
				FolderPriorityItem itm = new FolderPriorityItem();
				itm.InUse = true;
				itm.Type = FolderItemType.ProfileImageFolder;
				itm.Name = "Profilmapp";
				itm.Priority = 0;
				settings.ImagePriority.Add(itm);

				itm = new FolderPriorityItem();
				itm.InUse = true;
				itm.Type = FolderItemType.VismaArtnrDocument;
				itm.Name = "Visma - Artikelregister - Bild";
				itm.Priority = 1;
				settings.ImagePriority.Add(itm);

				itm = new FolderPriorityItem();
				itm.InUse = true;
				itm.Type = FolderItemType.DefaultImageFolder;
				itm.Name = "Standardbildmapp";
				itm.Priority = 2;
				settings.ImagePriority.Add(itm);

				itm = new FolderPriorityItem();
				itm.InUse = true;
				itm.Type = FolderItemType.VismaArticleDocument;
				itm.Name = "Artikel.Dokument";
				itm.Priority = 3;
				settings.ImagePriority.Add(itm);

			}
			else
			{
				// Settings that already have a list but lack the article-document source get it
				// appended with priority 3, whatever priorities the existing entries hold.
				bool doc = settings.ImagePriority.Any(a => a.Type == FolderItemType.VismaArticleDocument);
				if(!doc)
				{
					FolderPriorityItem itm = new FolderPriorityItem();
					itm.InUse = true;
					itm.Type = FolderItemType.VismaArticleDocument;
					itm.Name = "Artikel.Dokument";
					itm.Priority = 3;
					settings.ImagePriority.Add(itm);
				}
			}
			// Runs last so the helpers get the company path and SQL credentials from the settings
			// as completed above.
			AdkUtils.InitDefaultSQLHelper(instance.settings.CompanyPath, Instance.Settings.CompanySQLAuthMode, Instance.Settings.CompanySQLUsername, Instance.Settings.CompanySQLPassword);
			AdkUtils.InitCommonFilesHelper(instance.settings.CommonFiles, instance.settings.CompanyPath, Instance.Settings.CompanySQLAuthMode, Instance.Settings.CompanySQLUsername, Instance.Settings.CompanySQLPassword);
		}

		/// <summary>
		/// Returns the AppSettings
		/// </summary>
		public StdAppSettings Settings
		{
			get { return settings; }
		}

		/// <summary>
		/// Method for keeping track of the created datahook object (from ADKHandling)
		/// </summary>
		public static AdkUtils AdkDataBase
		{
			get
			{
				return BildDokument.Globals.adkdatabase;
			}
			set
			{
				BildDokument.Globals.adkdatabase = value;
			}
		}

		/// <summary>
		/// Create the Visma Database object and open connection to as well as open the SQL database
        /// Used on startup.
		/// </summary>
		public static void CheckAndConnectAdk(string companypath)
		{
			// The administration log is opened on every call, even when a connection already
			// exists.
			try
			{
				LogController.Instance.OpenAdmin();

				//We don't have a database object - create one
				if (AdkDataBase == null)
				{
					// Get Adk assemply directory
					string adkpath = AdkUtils.GetAdkDLL();

					// Both folders are checked before any connection object is created, so a bad
					// path throws before the stored connection changes.
					if (!Directory.Exists(companypath))
					{
						throw new Exception(string.Format("Sökvägen till företaget saknas: {0}", companypath));
					}

					if (!Directory.Exists(adkpath))
					{
						throw new Exception(string.Format("Sökvägen till gemensamma filer saknas: {0}", adkpath));
					}

					BildDokument.Globals.AdkDataBase = new AdkUtils(null);

					AdkDataBase.ConnectAdk(adkpath, companypath, null, null);

				}
			}
			catch (Exception e)
			{
				LogController.Log.Debug("Misslyckades ansluta", e);
				// Closing and clearing the stored connection means a later call tries again from
				// scratch; the exception is still passed on to the caller.
				BildDokument.Globals.AdkDataBase?.Dispose();
				BildDokument.Globals.AdkDataBase = null;
				throw;
			}
		}

		public static void CloseVismaConnection()
		{
			LogController.Instance.CloseAdmin();

			// Disconnects before disposing, then clears the reference so a later
			// CheckAndConnectAdk creates a new connection.
			if (AdkDataBase != null)
			{
				AdkDataBase.DisconnectAdk();
				AdkDataBase.Dispose();
				AdkDataBase = null;
			}
		}

		/// <summary>
		/// Return the datetime format
		/// </summary>
		/// <returns></returns>
		public static string GetDateTimeFormat()
		{
			return "dd-MM-yy";
		}

		/// <summary>
        /// Return the culture
        /// </summary>
        /// <returns></returns>
        public static CultureInfo GetCulture()
        {
            // The culture object is looked up once and cached for later calls.
            if (chosenculture == null)
            {
                chosenculture = CultureInfo.GetCultureInfo("NL-BE");
            }
            return chosenculture;
        }
	}
}
