using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Xml;
using Microsoft.Win32;
using log4net;
using System.Reflection;
using AdkNet4Wrapper;
using BELNOLIO.Adk.Models;
using BeltaVex.Adk;
using BeltaVex.Adk.Models;
using BELNOLIO.Helpers;
using BELNOLIO.ODBC;
using BELNOLIO.Helpers.ODBC;

namespace BELNOLIO.Adk {
	/// <summary>
	/// ADK utility functions
	/// </summary>
	public class AdkUtils : IDisposable {
		#region Public Properties and variables

		/// <summary>
		/// Om man vill försöka hålla reda på buildservicestatus !!! internt !!!
		/// </summary>
		public static bool BuildServiceActive {
			get {
				return buildserviceactive;
			}
		}

		/// <summary>
		/// Den variabel som innehåller sökvägen till Gemensamma Filer
		/// </summary>
		public static string CommonFiles {
			get {
				return commonfiles;
			}
			set {
				commonfiles = value;
			}
		}

		/// <summary>
		/// Holds current companypath
		/// </summary>
		public static string CompanyPath {
			get {
				return companypath;
			}
			set {
				companypath = value;
			}
		}

		/// <summary>
		/// Om man vill försöka hålla reda på valutakundsstatus !!! internt !!!
		/// </summary>
		public static bool CurrencyClientActive {
			get {
				return currencyclientactive;
			}
		}

		/// <summary>
		/// Om man vill försöka hålla reda på valutaleverantörstatus !!! internt !!!
		/// </summary>
		public static bool CurrencySupplierActive {
			get {
				return currencysupplieractive;
			}
		}
		/// <summary>
		/// Om man vill försöka hålla reda på exclusivestatus !!! internt !!!
		/// </summary>
		public static bool IsExclusive {
			get {
				return isexclusive;
			}
		}

		/// <summary>
		/// Returns true if this is company stored in the Microsoft SQL database
		/// </summary>
		/// <value>true if SQL-version, false if fileversion</value>
		public static bool IsSqlVersion {
			get;
			private set;
		}

		/// <summary>
		/// If we need to force legacy interface for newer versions of Visma Integration
		/// </summary>
		public static bool PreferAdkOpen
		{
			get
			{
				return preferlegacyopen ?? BeltaVex.Properties.Settings.Default.PreferAdkOpen;
			}
			set
			{
				preferlegacyopen = value;
			}
		}


		/// <summary>
		/// Den variabel som innehåller sökvägen till Avendo
		/// </summary>
		public static string ProgramPath {
			get {
				return programpath;
			}
			set {
				programpath = value;
			}
		}

		/// <summary>
		/// Internvariabel för adk-anslutning
		/// </summary>
		public static string VISMAKEYCF {
			get {
				return vismakeycf;
			}
		}


		/// <summary>
		/// Internvariabel för adk-anslutning
		/// </summary>
		public static string VISMAKEYDLL {
			get {
				return vismakeydll;
			}
		}

		/// <summary>
		/// Internvariabel för adk-anslutning
		/// </summary>
		public static string VISMAKEYPP {
			get {
				return vismakeypp;
			}
		}

		/// <summary>
		/// Internvariabel för adk-anslutning
		/// </summary>
		public static string VISMAREGKEY {
			get {
				return vismaregkey;
			}
		}

		public string ODBCConnectionString { get; set; }

		#endregion
		#region Private Properties

		/// <summary>
		/// the connectionstring to the commonfiles (ifthis is sql-version)
		/// </summary>
		private static string ODBCCommonFilesString { get; set; }

		/// <summary>
		/// the connectionstring to the companyfiles (ifthis is sql-version)
		/// </summary>
		private static string CompanyConnectionString { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Hämta filvägen till Gemensamma filer
		/// </summary>
		/// <returns>string med filsökvägen till Gemensamma filer</returns>
		[Obsolete("Använd GetCommonFilesFolder eller GetProgramFolder istället.")]
		public static string GetAdkDLL() {
			return GetCommonFiles();
		}

		/// <summary>
		/// Hämta filvägen till Gemensamma filer
		/// </summary>
		/// <returns>string med filsökvägen till Gemensamma filer</returns>
		public static string GetCommonFiles() {
			//Först kollar vi om sökvägen anges i Programfilerna då ska vi ta den sökvägen.
			try {
				string prgfiles = commonfiles;
				if (prgfiles.Trim() != string.Empty) {
					return prgfiles;
				}
			} catch {
				//Ingen fara, vi går vidare...
			}
			//Men ... finns det ingen sökväg i Programfilerna, vi måste kolla i registret...
			using (RegistryKey rKey = Registry.LocalMachine.OpenSubKey(VISMAREGKEY, false)) {
				if (rKey != null) {
					if (rKey.GetValue(VISMAKEYCF) != null) {
						return rKey.GetValue(VISMAKEYCF).ToString();
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Gets a working connection helper based om the initialized object
		/// </summary>
		/// <param name="connect"></param>
		/// <returns></returns>
		public static ODBCHelper GetCommonFilesSQLHelper(bool connect = false) {
			if (string.IsNullOrWhiteSpace(ODBCCommonFilesString)) {
				throw new Exception("This method requires InitCommonFilesHelper");
			}
			return new ODBCHelper(ODBCCommonFilesString, connect);
		}

		/// <summary>
		/// Fetches the company name from the database
		/// </summary>
		/// <returns>The companyname</returns>
		public static string GetCompanyName() {
			using (Prm prm = new Prm()) {
				prm.AdkNavFirst();
				return prm.Name;
			}
		}

		public static bool GetIsSqlVersion(string companyFolder) {
			string ftgfile = BeltaVex.Adk.FtgIni.GetFtgIniFile(companyFolder);
			if (!File.Exists(ftgfile)) {
				return false;
			}
			IniParser iniparser = new IniParser(ftgfile, System.Text.Encoding.GetEncoding("iso-8859-1"));
			if (iniparser == null) {
				return false;
			}
			string settings = (iniparser.GetSetting("DataSource", "DBInstance") ?? string.Empty).Trim();
			return (!string.IsNullOrWhiteSpace(settings));
		}


        /// <summary>
        /// sets the current price (discount and/or currency unit included)
        /// </summary>
        /// <param name="articleno">The Articlenr</param>
        /// <param name="customerno">The Customer</param>
        /// <param name="qty">the quantity</param>
        /// <returns>the price as double</returns>
        public static double GetPrice(string articleno, string customerno, double qty) {
			double price = 0;
			AdkNet4Wrapper.Api.AdkGetCustomerPrice(ref customerno, ref articleno, qty, 1, 1, 0, 0, ref price);
			return price;
		}

		/// <summary>
		/// Hämta filvägen till Avendo
		/// </summary>
		/// <returns>string med filsökvägen till Avendo</returns>
		public static string GetProgramPath() {
			//Först kollar vi om sökvägen anges i Programfilerna då ska vi ta den sökvägen.
			try {
				string prgfiles = programpath;
				if (prgfiles.Trim() != string.Empty) {
					return prgfiles;
				}
			} catch {
				//Ingen fara, vi går vidare...
			}
			//Men ... finns det ingen sökväg i Programfilerna, vi måste kolla i registret...
			using (RegistryKey rKey = Registry.LocalMachine.OpenSubKey(VISMAREGKEY, false)) {

				if (rKey != null) {
					if (rKey.GetValue(VISMAKEYPP) != null) {
						return rKey.GetValue(VISMAKEYPP).ToString();
					}
				}
				return null;
			}
		}

		public static ODBCHelper GetSQLHelper(bool connect = false) {
			if (string.IsNullOrWhiteSpace(CompanyConnectionString)) {
				throw new Exception("This method requires InitDefaultSQLHelper");
			}
			return new ODBCHelper(CompanyConnectionString, connect);
		}

		public static void InitCommonFilesHelper(string commonfiles, string ftg, IntegrationSqlAuthModes mode = IntegrationSqlAuthModes.Default, string forcedUser = null, string forcedPassword = null) {
			ODBCCommonFilesString = AdminConnectionString.FromCommonFilesPath(commonfiles, ftg, mode, forcedUser, forcedPassword);
		}

		public static void InitDefaultSQLHelper(string companypath, IntegrationSqlAuthModes mode = IntegrationSqlAuthModes.Default, string forcedUser = null, string forcedPassword = null) {
			CompanyConnectionString = AdminConnectionString.FromPath(companypath, mode, forcedUser, forcedPassword, false);
			IsSqlVersion = GetIsSqlVersion(companypath);
		}

		/// <summary>
		/// Gets the current connectionstring used in this library (if using SQLversion), can exclude the password and just return the raw connectionstring
		/// </summary>
		/// <param name="includePW"><b>False</b> or Not included: Password tag is replaced with 'Tokenstring'<br/><b>True</b>: tag is returned as is, and the password itself is visible</param>
		/// <returns>the constring</returns>
		public static string GetCurrentCompanyConnectionString(bool includePW = false) {

			if (includePW) {
				return CompanyConnectionString;
			}
			return CompanyConnectionString.Replace("Password=", "Tokenstring=");
		}

		public static bool InstallVismaIntegrationKey(string appname, string subfolder, string path, string parameters, string title, string moduleid, string applinkid, bool removeItem = false) {

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			string commonFiledir = GetCommonFiles();
			if (commonFiledir == null) {
				throw new Exception("Kan inte hitta Gemensamma filer: 'null'");
			}
			if (!Directory.Exists(commonFiledir)) {
				throw new Exception(string.Format("Kan inte hitta Gemensamma filer: {0:s}", commonFiledir));
			}
			commonFiledir = string.Format(@"{0:s}\DynamicMenu.xml", commonFiledir);
			if (!File.Exists(commonFiledir)) {
				XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "DynamicMenuSetup", string.Empty);
				xmlDoc.AppendChild(node);
			} else {
				xmlDoc.Load(commonFiledir);
			}
			XmlNode menu = xmlDoc.DocumentElement;
			if (string.Empty != subfolder) {
				XmlNodeList xl = menu.SelectNodes(string.Format("descendant::Menu[@App='{0:s}']", appname));
				if (xl.Count > 0) {
					menu = xl[0];
				} else {
					XmlNode xn;
					xn = xmlDoc.CreateNode(XmlNodeType.Element, "Menu", string.Empty);
					xmlDoc.DocumentElement.AppendChild(xn);
					menu = xn;
					menu.InnerText = appname;
					XmlAttribute xt;
					xt = (XmlAttribute)xmlDoc.CreateNode(XmlNodeType.Attribute, "Name", string.Empty);
					xt.Value = appname;
					menu.Attributes.Append(xt);
					xt = (XmlAttribute)xmlDoc.CreateNode(XmlNodeType.Attribute, "App", string.Empty);
					xt.Value = appname;
					menu.Attributes.Append(xt);
					xt = (XmlAttribute)xmlDoc.CreateNode(XmlNodeType.Attribute, "Company", string.Empty);
					xt.Value = "ExampleVendor";
					menu.Attributes.Append(xt);
					xt = (XmlAttribute)xmlDoc.CreateNode(XmlNodeType.Attribute, "Description", string.Empty);
					xt.Value = string.Empty;
					menu.Attributes.Append(xt);
				}
			}
			XmlNodeList myMenuItemList = menu.SelectNodes(string.Format("descendant::MenuItem[ @App = '{0:s}' ]", applinkid));

			XmlNode myMenuItem = null;
			if (myMenuItemList.Count > 0) {
				myMenuItem = myMenuItemList[0];
			}

			if (removeItem && myMenuItem != null) {
				menu.RemoveChild(myMenuItem);
				myMenuItem = null;
				if ((!string.IsNullOrWhiteSpace(subfolder)) && (menu.SelectNodes("MenuItem").Count == 0)) {
					menu.ParentNode.RemoveChild(menu);
				}
			} else {
				if (myMenuItem == null) {
					myMenuItem = xmlDoc.CreateNode(XmlNodeType.Element, "MenuItem", string.Empty);
					menu.AppendChild(myMenuItem);
					myMenuItem.InnerText = title;
				}
			}

			//Update/create node
			if (myMenuItem != null) {
				XmlAttribute xa;
				xa = (XmlAttribute)myMenuItem.SelectSingleNode(@"@Path");
				if (xa == null) {
					xa = xmlDoc.CreateAttribute("Path");
					myMenuItem.Attributes.Append(xa);
				}
				xa.Value = path;
				xa = (XmlAttribute)myMenuItem.SelectSingleNode(@"@Parameters");
				if (xa == null) {
					xa = xmlDoc.CreateAttribute("Parameters");
					myMenuItem.Attributes.Append(xa);
				}
				xa.Value = parameters;
				xa = (XmlAttribute)myMenuItem.SelectSingleNode(@"@ModuleId");
				if (xa == null) {
					if (!string.IsNullOrWhiteSpace(moduleid)) {
						xa = xmlDoc.CreateAttribute("ModuleId");
						myMenuItem.Attributes.Append(xa);
						xa.Value = moduleid;
					}
				} else {
					if (!string.IsNullOrWhiteSpace(moduleid)) {
						xa.Value = moduleid;
					} else {
						myMenuItem.Attributes.Remove(xa);
					}
				}
				xa = (XmlAttribute)myMenuItem.SelectSingleNode(@"@App");
				if (xa == null) {
					if (!string.IsNullOrWhiteSpace(applinkid)) {
						xa = xmlDoc.CreateAttribute("App");
						myMenuItem.Attributes.Append(xa);
						xa.Value = applinkid;
					}
				} else {
					if (!string.IsNullOrWhiteSpace(applinkid)) {
						xa.Value = applinkid;
					} else {
						myMenuItem.Attributes.Remove(xa);
					}
				}
			}

			xmlDoc.Save(commonFiledir);

			return true;
		}

		#endregion

		#region Connection Methods
		/// <summary>
		/// Initializes the com-object. Will cancel if already initialized
		/// </summary>
		/// <param name="adkPath">Path to GEMENSA (Gemensamma filer). If <c>NullOrEmpty</c>, GetCommonFiles will be used to find GEMENSA</param>
		/// <param name="companyPath">ProgramPath to the company files</param>
		/// <param name="username">Username to use when logging in</param>
		/// <param name="password">Password</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[HandleProcessCorruptedStateExceptions]
		public void ConnectAdk(string adkPath, string companyPath, string username = null, string password = null) {
			try {
				Api.ADKERROR error;
				string GEMENSAFOLDER = adkPath;
				string COMPANYFOLDER = companyPath;

				if (string.IsNullOrWhiteSpace(companyPath)) {
					throw new ArgumentException("Ingen sökväg till ett företag har angivits");
				}
				//Adk dll
				if (string.IsNullOrEmpty(GEMENSAFOLDER)) {
					GEMENSAFOLDER = GetCommonFiles();
				}
				//Compat crap
				if (PreferAdkOpen) {
					if (!hasWarnedForLegacyAdkOpen) {
						logger.Info("This connection has been forced with AdkOpen(). Set <setting name=\"PreferAdkOpen\" serializeAs=\"String\">< value >False</ value ></ setting > in the App.config");
						hasWarnedForLegacyAdkOpen = true;
					}
					error = AdkConnect1.Open(GEMENSAFOLDER, COMPANYFOLDER);
				} else if (!string.IsNullOrWhiteSpace(username)) {
					string USERNAME = username ?? string.Empty;
					string PASSWORD = password ?? string.Empty;

					//login med användare
					error = AdkConnect2.Open(GEMENSAFOLDER, COMPANYFOLDER, USERNAME, PASSWORD);
				} else {
					if (!hasWarnedForLegacyAdkOpen) {
						logger.Info("This connection has been opened with ADKOpen()");
						hasWarnedForLegacyAdkOpen = true;
					}
					error = AdkConnect1.Open(GEMENSAFOLDER, COMPANYFOLDER);
				}

				if (error.lRc != 0) {
					string errorText = string.Empty;
					if (error.lRc == 676) {
						errorText = "Inloggning misslyckades för användare \"" + username + "\"";
					} else if (error.lRc == 674) {
						errorText = "Inloggning nekades för användare \"" + username + "\"";
					} else {
						// Om felet finns med i Avendos felhantering, visa det.
						string strErrorText = new string(' ', 200);
						int textType = 0;
						Api.AdkGetErrorText(ref error, textType, ref strErrorText, 200);
						errorText = strErrorText;
					}
					throw new AdkConnectionException(string.Format("Visma Integration felkod {0}: {1}\r\nFöretagsmapp: {2}\r\nGemensamma filer: {3}", error.lRc, errorText, companyPath, GEMENSAFOLDER));
				}

				companypath = COMPANYFOLDER;

				//only legacy (filebased) companies has a Ftg.ini, SQL-Versions stores it in the database only.
				string ftgini = Path.Combine(COMPANYFOLDER, "Ftg.ini");
				if (File.Exists(ftgini)) {
					IniParser iniparser = new IniParser(ftgini, System.Text.Encoding.GetEncoding("iso-8859-1"));
					if (iniparser != null) {
						try {
							isexclusive = ("1" == iniparser.GetSetting("Company", "Exclusive")?.Trim());
							currencyclientactive = ("1" == iniparser.GetSetting("Company", "CurrencyClient")?.Trim());
							currencysupplieractive = ("1" == iniparser.GetSetting("Company", "CurrencySupplier")?.Trim());
							buildserviceactive = ("1" == iniparser.GetSetting("Byggtjanst", "Active")?.Trim());
						} catch {
						}
					}
				}
			} catch (Exception err) {
				logger.Error("Failed to connect", err);
				throw;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]

		public void DisconnectAdk() {
			Api.AdkClose();

			companypath = "";
			isexclusive = false;
			currencyclientactive = false;
			currencysupplieractive = false;
			buildserviceactive = false;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// true om avendoversionen är minst 
		/// den givna versionen. 
		/// (tillgång till nyare funktioner)
		/// </summary>
		private bool IsVersionAtLeast(int v1, int v2) {
			int version1 = 0; int version2 = 0;
			Api.AdkGetVersion(ref version1, ref version2);
			if (version1 > v1) {
				return true;
			} else if (version1 < v1) {
				return false;
			} else if (version2 >= v2) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hämta den aktuella varianten (olika företagsvarianter)
		/// </summary>
		public VariantModel GetVariant() {
			Api.ADKERROR result;
			int instance = 0;
			int exclusive = 0;
			int maxVariantLength = 50;
			string variantString = new String(' ', maxVariantLength);
			string avendoPath = string.Empty;
			result = Api.AdkGetVariant(ref instance, ref exclusive, ref variantString, maxVariantLength, ref avendoPath);
			if (result.lRc != 0) {
				string errorText = new string(' ', 200);
				int textType = 0;
				Api.AdkGetErrorText(ref result, textType, ref errorText, 200);
				throw new AdkConnectionException(string.Format("AdkGetVariant: {0:s}", errorText));
			}
			return new VariantModel(variantString, exclusive == 1, instance);
		}

		/// <summary>
		/// Gets the company name from the current connection, expected to be a SQL-company)
		/// </summary>
		/// <returns></returns>
		public static string GetCompanyNameFromSQL() {

			using (ODBCHelper sql = GetSQLHelper()) {
				using (DataTable x = sql.GetAsTable(" select namn from PRM ")) {
					return x.Rows[0][0].ToString().TrimEnd();
				}
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose() {
			Dispose(true);
		}

		protected virtual void Dispose(bool managed) {
			try {
				DisconnectAdk();
			} catch {
				//We dont care...
			}
		}

		#endregion
		private static readonly string vismakeycf = "CommonFiles";
		private static readonly string vismakeydll = "AdkDll";
		private static readonly string vismakeypp = "Path";

		private static readonly string vismaregkey = @"Software\Microsoft\Windows\CurrentVersion\App Paths\SpcsAdm.exe";

		private static bool buildserviceactive = false;
		private static string commonfiles = String.Empty;

		private static string companypath = String.Empty;
		private static bool currencyclientactive = false;
		private static bool currencysupplieractive = false;
		private static bool hasWarnedForLegacyAdkOpen = false;
		private static bool isexclusive = false;
		private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		private static bool? preferlegacyopen = null;
		private static string programpath = String.Empty;

		private const string ADMIN_INFO_FILE_NAME = "ADM_INFO.INI";
		private const string ADMIN_INI_FILE_NAME = "SPCSAdm.ini";

		public AdkUtils(SqlSettings sqltemplate = null) {
			SQLSettings = new SqlSettings();
			if (sqltemplate != null) {
				SQLSettings.ConnectionTimeout = sqltemplate.ConnectionTimeout;
				SQLSettings.Database = sqltemplate.Database;
				SQLSettings.Password = sqltemplate.Password;
				SQLSettings.Username = sqltemplate.Username;
				SQLSettings.UseTrustedConnection = sqltemplate.UseTrustedConnection;
			}
		}

		//Use SqlSettings.Load to pass in a template
		public SqlSettings SQLSettings { get; set; }
	}
}
