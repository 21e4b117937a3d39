/*
 * Manages a software licence kept as a local XML file and checked against a SOAP licence service.
 * Validate loads the file, recomputes its MD5 checksum to detect edits, and accepts the local copy
 * only while it is a non-demo licence stamped within the last 30 days. Otherwise ValidateSoftware
 * asks the servers, writes the answer back to disk and refreshes the auth and extras fields.
 * Servers come from optional licenseservers.txt files, or a built-in default, and are tried in
 * order until one answers. Features granted by the licence are then read through GetFeature and
 * its typed variants.
 */
namespace BELNOLIO.License
{
	using BELNOLIO.License.net.belnolio.external;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Security.Cryptography;
	using System.Security.Principal;
	using System.Security.AccessControl;
	using Microsoft.Win32;

	/// <summary>
	/// Holds the current licence state in the app, auth, extras and regdata fields; LoadLocalData,
	/// ValidateSoftware and RegisterSoftware overwrite them, and GetFeature reads extras.
	/// </summary>
	public class BELNOLIOLicence
	{
		/// <summary>
		/// Used only when no licenseservers.txt file supplies any server.
		/// </summary>
		private static string serviceUri = "http://license-service.example/licens/service/service.php?Wsdl";
		private static string serviceUri_binero_preview = "http://preview-a.example/licens/service/service.php?Wsdl";
		private static string serviceUri_space2u_preview = "http://preview-b.example/licens/service/service.php?Wsdl";
		private static string serviceUri_development = "http://downloads.example/licens/service/service.php?Wsdl";


		public delegate void OnSuccessFulValidation(object sender, EventArgs e);
		/// <summary>
		/// Raised by RegisterSoftware after a server has accepted the registration.
		/// </summary>
		public event OnSuccessFulValidation OnValidLicense;

		TApp app;
		TAuth auth;
		TExtraInfo[] extras;
		TRegistrationData regdata;
		string licensefilename;
		/// <summary>
		/// Non-null only while a call is in progress. ValidateSoftware reuses it when set, so the
		/// validation that RegisterSoftware starts inside its using block goes to the same server
		/// that accepted the registration.
		/// </summary>
		LicensService licencingService;

		/// <summary>
		/// The argument is stored as the licence file path and later passed to File.Exists and
		/// StreamReader, so it must name the file itself, not a directory.
		/// </summary>
		public BELNOLIOLicence(string folder)
		{
			app = new TApp();
			auth = new TAuth();
			// Starts with one null slot; GetFeature skips null entries, so lookups return empty
			// until licence data is loaded.
			extras = new TExtraInfo[1];
			regdata = new TRegistrationData();
			licensefilename = folder;
		}

		#region public


		public TApp App
		{
			get
			{
				return app;
			}
		}

		public TAuth Auth
		{
			get
			{
				return auth;
			}
		}

		public TExtraInfo[] Extras
		{
			get
			{
				return extras;
			}
		}

		public TRegistrationData Regdata
		{
			get
			{
				return regdata;
			}
		}

		public string LicenceFilename
		{
			get
			{
				return licensefilename;
			}
		}

		/// <summary>
		/// Derives the program folder from the entry assembly's CodeBase URI, then gathers every
		/// line of each licenseservers.txt found in the program folder, C:\ProgramData\DraraLix and
		/// C:\, in that order. Blank lines and duplicates are kept. For example, two lines in the
		/// program folder and one in C:\ give three servers in that order.
		/// </summary>
		public string[] GetLicenseServers()
		{
			var entryAssembly = Assembly.GetEntryAssembly();
			string codebase = entryAssembly.CodeBase;
			UriBuilder uri = new UriBuilder(codebase);
			string path = Uri.UnescapeDataString(uri.Path);
			string programFolder = System.IO.Path.GetDirectoryName(path);
			var list = new List<string>();

			string[] foldeRs = new string[]{
				programFolder,
				@"C:\ProgramData\DraraLix",
				@"C:\"
			};

			// läsa in licens servers från valfri fil kallad licenseservers.txt
			foreach (var folder in foldeRs)
			{
				// A failure reading one folder's file is swallowed so the remaining folders are
				// still checked.
				try
				{
					var licenseservers = System.IO.Path.Combine(folder, "licenseservers.txt");
					if (System.IO.File.Exists(licenseservers))
					{
						var fileData = System.IO.File.ReadAllLines(licenseservers);
						list.AddRange(fileData);
					}
				}
				catch { }
			}

			// The default server is added only when no file contributed any line.
			if (!list.Any())
			{
				list.Add(serviceUri);
			}

			return list.ToArray();
		}

		/// <summary>
		/// A missing file leaves check null, which fails the checksum and leads to online
		/// validation. A file that exists but cannot be parsed makes LoadLocalData throw, and this
		/// returns false without going online.
		/// </summary>
		public bool Validate()
		{
			TValidationResponse check;

			try
			{
				LoadLocalData(out check);
			}
			catch
			{
				return false;
			}

			// Validate checksum (tampering check)
			if (ValidateLocalCheckSum(check))
			{
				// If the file has expired we should validate it against our server
				if (TimeExpired(check))
				{
					return ValidateSoftware();
				} // Add some of the params to 'my' vars
				else
				{
					this.extras = check.extras;
					UpdateMeFromLocalData(check);
					return true;
				}
			}
			else
			{
				return ValidateSoftware();
			}
		}

		/// <summary>
		/// Tries each server in turn. A null or empty reply means the registration was accepted,
		/// and the licence is then validated over the same connection. A non-empty reply is thrown
		/// as an error and the next server is tried. Failures from ValidateSoftware also move on to
		/// the next server. The error list is cleared on the first success. If every server fails,
		/// all messages are joined and wrapped in one exception.
		/// </summary>
		public void RegisterSoftware(bool reregister)
		{
			try
			{
				var errors = new List<string>();

				foreach (var server in GetLicenseServers())
				{
					try
					{
						// Assigning the field as well as the local variable lets the nested
						// ValidateSoftware call reuse this connection instead of looping over the
						// servers again.
						using (var licenseService = licencingService = new LicensService(server))
						{
							// The machine identifier is refreshed before every registration
							// attempt.
							auth.ucid = LicenceIdentMiner.GetUniqueIdentifier();
							var returnMessage = licenseService.registerUserInformation(Auth, App, Regdata, reregister);
							if (returnMessage == null)
							{
								// validate
								ValidateSoftware();
							}
							else if (String.Empty == returnMessage)
							{
								// validate
								ValidateSoftware();
							}
							else
							{
								throw new Exception(returnMessage);
							}

							// Finish call to event
							if (OnValidLicense != null)
							{
								OnValidLicense(this, new EventArgs());
							}
						}

						// Cleared so that later ValidateSoftware calls open their own connections.
						licencingService = null;
						// No errors
						errors.Clear();

						// exit loop
						break;
					}
					catch (Exception e)
					{
						errors.Add(e.Message);
						if (e.InnerException != null)
						{
							errors.Add(e.InnerException.Message);
						}
					}
				}

				if (errors.Any())
				{
					throw new Exception(String.Join("\r\n", errors));
				}
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Det gick inte att registrera produkten p.g.a. följande fel:\n {0:s}", e.Message));
			}
		}

		/// <summary>
		/// Generate a MD5 hash containing relevant licence data, this data is used to check
		/// if the licence is tampered with.
		/// </summary>
		public string CalcChecksum(TValidationResponse aresult)
		{
			System.Security.Cryptography.MD5CryptoServiceProvider x;
			// Builds "orgnr:appname:asdemo" and then appends ":value" for each extra, in array
			// order. For example, orgnr "0123456789", appname "X", asdemo 0 and extras "1" and "5"
			// give "0123456789:X:0:1:5".
			string a = String.Format("{0:s}:{1:s}:{2:d}", aresult.auth.orgnr, aresult.app.appname, aresult.asdemo);
			x = new System.Security.Cryptography.MD5CryptoServiceProvider();

			if (aresult.extras != null)
			{
				var sb = new System.Text.StringBuilder(a);

				for (int i = 0; i < aresult.extras.Length; i++)
				{
					sb.Append(":");
					sb.Append(aresult.extras[i].value);
				}

				a = sb.ToString();
			}

			string c = string.Empty;
			c = HashMd5String(a);

			// The first hash gets the characters at index 9 and then index 8 of orgnr appended
			// ("98" in the example) and is hashed again. orgnr must therefore have at least 10
			// characters, or this throws.
			c += aresult.auth.orgnr[9].ToString();
			c += aresult.auth.orgnr[8].ToString();

			c = HashMd5String(c);

			return c;
		}

		/// <summary>
		/// Returns true, meaning online validation is needed, for a null response or a demo
		/// licence. Otherwise it returns true only once tstamp plus 30 days lies before now. A
		/// stamp from 29 days ago is still valid; one from 31 days ago has expired.
		/// </summary>
		public bool TimeExpired(TValidationResponse res)
		{
			if (res == null)
			{
				return true;
			}

			// a demo licence always has to be validated online
			if (res.asdemo == 1)
			{
				return true;
			}

			// lets add 30 days to timestamp
			var timeout = res.tstamp.AddDays(30);

			// tstamp + 30 days < systemTime -> returns -1 this means that we need
			// to validate the data online
			return 0 > timeout.CompareTo(DateTime.Now);
		}

		/// <summary>
		/// Loads only for the side effect on the instance fields; the parsed response is discarded.
		/// </summary>
		public void LoadLocalData()
		{
			TValidationResponse result;
			LoadLocalData(out result);
		}

		/// <summary>
		/// A missing file returns with res null and the fields untouched. Otherwise the XML is
		/// deserialized with DTDs ignored and no resolver. int.Parse and DateTime.Parse throw on
		/// malformed text, and the four instance fields are replaced only after every value has
		/// been read.
		/// </summary>
		public void LoadLocalData(out TValidationResponse res)
		{
			// Set output to null
			res = null;

			// Die if we dont have a file to laod
			if (!System.IO.File.Exists(licensefilename))
			{
				return;
			}

			// location for licence information
			licenseinformation info = null;

			// serializer to open xml file
			XmlSerializer reader = new XmlSerializer(typeof(licenseinformation));

			using (System.IO.TextReader file = new System.IO.StreamReader(LicenceFilename))
			using (XmlReader xmlReader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
			{
				info = (licenseinformation)reader.Deserialize(xmlReader);
				file.Close();
			}

			// So, no licence information has been parsed
			if (info == null)
			{
				return;
			}

			// Make a TValidneDt
			res = new TValidationResponse();
			res.checksum = info.tvalidationresponse.checksum;
			res.asdemo = int.Parse(info.tvalidationresponse.asdemo);
			// Parsed with the current culture, matching the plain ToString that StoreLocalData
			// uses when writing it.
			res.tstamp = DateTime.Parse(info.tvalidationresponse.tstamp);
			res.auth = new TAuth();
			res.auth.ftgname = info.tvalidationresponse.AuthInfo.ftgname;
			res.auth.orgnr = info.tvalidationresponse.AuthInfo.orgnr;
			// The serial is not read from the file; it is recomputed from orgnr by GenRegKey.
			res.auth.serial = GenRegKey(res.auth.orgnr);
			// The identifier comes from the current machine, not from the stored UniqueId.
			res.auth.ucid = LicenceIdentMiner.GetUniqueIdentifier();

			res.app = new TApp();
			res.app.appname = info.tvalidationresponse.AppInfo.appname;
			res.app.users = info.tvalidationresponse.AppInfo.users;
			res.app.version = info.tvalidationresponse.AppInfo.version;

			if (info.tvalidationresponse.extras != null)
			{
				res.extras = new TExtraInfo[info.tvalidationresponse.extras.Length];

				for (int i = 0; i < info.tvalidationresponse.extras.Length; i++)
				{
					res.extras[i] = new TExtraInfo();
					res.extras[i].param = info.tvalidationresponse.extras[i].Name;
					res.extras[i].value = info.tvalidationresponse.extras[i].value;
				}
			}

			var regdata = new TRegistrationData();
			regdata.address1 = info.tregistrationdata.address1;
			regdata.address2 = info.tregistrationdata.address2;
			regdata.city = info.tregistrationdata.City;
			regdata.companyname = info.tregistrationdata.companyname;
			regdata.fax = info.tregistrationdata.Fax;
			regdata.orgnr = info.tregistrationdata.orgnr;
			regdata.telephone = info.tregistrationdata.telephone;
			regdata.validationkey = info.tregistrationdata.validationkey;
			regdata.zip = info.tregistrationdata.ZipCode;

			this.app = res.app;
			this.auth = res.auth;
			this.regdata = regdata;
			this.extras = res.extras;
		}

		/// <summary>
		/// Works in three stages, each wrapping its failure in its own message: build the XML
		/// object, create the directory, then write the file and change its access rules.
		/// Registration fields come from the current Regdata, except company name and orgnr, which
		/// are taken from res.auth.
		/// </summary>
		public void StoreLocalData(TValidationResponse res)
		{
			licenseinformation info = new licenseinformation();

			try
			{
				try
				{
					// create validation data
					tvalidationresponse valinfo = new tvalidationresponse();
					valinfo.AppInfo = new app();
					valinfo.AppInfo.appname = res.app.appname;
					valinfo.AppInfo.users = res.app.users;
					valinfo.AppInfo.version = res.app.version;
					valinfo.asdemo = res.asdemo.ToString();
					valinfo.checksum = res.checksum;
					valinfo.tstamp = res.tstamp.ToString();

					// create collection of extra info
					if (res.extras != null)
					{
						// An empty extras array is left out of the XML entirely, so it loads back
						// as null.
						if (res.extras.Length != 0)
						{
							var extrarr = new param[res.extras.Length];

							for (int i = 0; i < res.extras.Length; i++)
							{
								extrarr[i] = new param();
								extrarr[i].Name = res.extras[i].param;
								extrarr[i].value = res.extras[i].value;
							}

							valinfo.extras = extrarr;
						}
					}

					// create auth info
					valinfo.AuthInfo = new Authorization();
					valinfo.AuthInfo.ftgname = res.auth.ftgname;
					valinfo.AuthInfo.orgnr = res.auth.orgnr;
					valinfo.AuthInfo.regkey = res.auth.serial;
					// The identifier of the machine doing the writing is stored, not the one held
					// in res.
					valinfo.AuthInfo.UniqueId = LicenceIdentMiner.GetUniqueIdentifier();

					// create registration info
					var orgdata = new tregistrationdata();
					orgdata.address1 = Regdata.address1;
					orgdata.address2 = Regdata.address2;
					orgdata.City = Regdata.city;
					orgdata.companyname = res.auth.ftgname;
					orgdata.Fax = Regdata.fax;
					orgdata.orgnr = res.auth.orgnr;
					orgdata.telephone = Regdata.telephone;
					orgdata.validationkey = Regdata.validationkey;
					orgdata.ZipCode = Regdata.zip;

					// add data to licens information object
					info.tregistrationdata = orgdata;
					info.tvalidationresponse = valinfo;
				}
				catch (Exception e)
				{
					throw new Exception("Ett fel uppstod när XML data samlades in", e);
				}

				try
				{
					System.IO.FileInfo fi = new System.IO.FileInfo(LicenceFilename);
					System.IO.DirectoryInfo di = fi.Directory;

					if (!di.Exists)
					{
						di.Create();
					}
				}
				catch (Exception ee)
				{
					throw new Exception("Kunde skapa mapp!", ee);
				}

				try
				{
					XmlSerializer writer = new XmlSerializer(typeof(licenseinformation));
					using (System.IO.TextWriter outFile = new System.IO.StreamWriter(LicenceFilename))
					{
						writer.Serialize(outFile, info);
					}

					ModifyLicenceFileOwnership();
				}
				catch (Exception eee)
				{
					throw new Exception("Kunde inte skriva XML data", eee);
				}
			}
			finally
			{
				// Release object for garbage collector
				info = null;
			}
		}

		/// <summary>
		/// Enkelt kommando för att uppdatera lite interna variabler
		/// </summary>
		public void UpdateMeFromLocalData(TValidationResponse localData)
		{
			// Replaces only auth and extras; app and regdata keep their current values.
			this.auth = localData.auth;
			this.extras = localData.extras;
		}

		/// <summary>
		/// Throws if appname is empty. When no connection is open, it loops over the servers;
		/// otherwise it uses the open connection. A null result returns false without storing
		/// anything. A non-null result is written to disk and adopted into the fields. Every
		/// failure is wrapped in one exception.
		/// </summary>
		public bool ValidateSoftware()
		{
			TValidationResponse result = null;

			if (this.App.appname == String.Empty)
			{
				throw new Exception("Unnamed application");
			}

			try
			{
				if (licencingService == null)
				{
					var errors = new List<string>();

					foreach (var server in GetLicenseServers())
					{
						try
						{
							using (var licenseService = licencingService = new LicensService(server))
							{
								// The first server whose call does not throw ends the loop, even
								// if it returns null, so the remaining servers are not tried.
								result = licenseService.validateApplication(Auth, App, Extras);
							}

							licencingService = null;

							// No errors
							errors.Clear();

							// exit loop
							break;
						}
						catch (Exception e)
						{
							errors.Add(e.Message);
							if (e.InnerException != null)
							{
								errors.Add(e.InnerException.Message);
							}
						}
					}

					if (errors.Any())
					{
						throw new Exception(String.Join("\r\n", errors));
					}
				}
				else
				{
					result = licencingService.validateApplication(Auth, App, Extras);
				}
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Det gick inte att kontrollera licensen p.g.a. följande fel {0:s}", e.Message));
			}

			if (result == null)
			{
				return false;
			}

			// All is well lets store information and update variables
			this.StoreLocalData(result);
			this.UpdateMeFromLocalData(result);
			// We are now validated
			return true;
		}

		#endregion


		#region private

		/// <summary>
		/// Hashes the ASCII bytes of the string, where non-ASCII characters become '?', and returns
		/// 32 lowercase hex characters.
		/// </summary>
		static string HashMd5String(string value)
		{
			var md5 = new MD5CryptoServiceProvider();
			byte[] buffer = System.Text.Encoding.ASCII.GetBytes(value);
			buffer = md5.ComputeHash(buffer);

			string result = String.Empty;

			for (int i = 0; i < buffer.Length; i++)
				result += buffer[i].ToString("x2").ToLower();

			return result;
		}

		/// <summary>
		/// Adds an allow rule giving the Everyone account full control of the licence file. Any
		/// failure, including the account name not resolving, is ignored so that storing still
		/// completes.
		/// </summary>
		void ModifyLicenceFileOwnership()
		{
			try
			{
				var fi = new System.IO.FileInfo(LicenceFilename);
				var fs = fi.GetAccessControl();

				var acl = fs.GetAccessRules(true, true, typeof(NTAccount));

				bool modified = false;
				var everyoneKey = new FileSystemAccessRule("Everyone", FileSystemRights.FullControl, AccessControlType.Allow);
				fs.ModifyAccessRule(AccessControlModification.Add, everyoneKey, out modified);
				fi.SetAccessControl(fs);
			}
			catch
			{
			}
		}

		bool ValidateLocalCheckSum(TValidationResponse res)
		{
			// A null response counts as a mismatch, which sends Validate to the server.
			if (res == null)
			{
				return false;
			}

			string x = CalcChecksum(res);
			return String.Compare(x, res.checksum) == 0;
		}

		/// <summary>
		/// Generera en referensnyckel till kunden av produkten.
		/// </summary>
		/// <param name="data">      
		/// Det som ska trasas med ett hasttal
		/// </param>
		/// <returns>      
		/// Referensnyckeln
		/// </returns>
		private string GenRegKey(string data)
		{
			// Applies the same double hash as CalcChecksum, but to data alone: hash, append
			// data[9] and data[8], hash again. It then keeps the six hex characters at indexes 10
			// to 15 of the 32-character result. data needs at least 10 characters.
			string result = HashMd5String(data);
			var sb = new System.Text.StringBuilder(result);
			sb.Append(data[9]);
			sb.Append(data[8]);
			result = sb.ToString();

			result = HashMd5String(result);

			return result.Substring(10, 6);
		}

		/// <summary>
		/// Retrieve an extra feature for the local licence
		/// </summary>
		public string GetFeature(string feat)
		{
			// Matching is case-insensitive through ToUpper on both sides, and the first matching
			// entry wins. A null feat becomes empty, so it matches the first entry whose param is
			// null or empty.
			var param = (feat ?? string.Empty).ToUpper();

			if (regdata == null)
			{
				throw new Exception("No local data loaded");
			}

			if (extras == null)
			{
				return string.Empty;
			}

			if (extras.Length == 0)
			{
				return string.Empty;
			}

			foreach (TExtraInfo ex in extras)
			{
				if (ex == null) { continue; }
				if ((ex.param ?? string.Empty).ToUpper() == param)
				{
					return ex.value ?? string.Empty;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Retrieve an extra feature for the local licence as a boolean
		/// </summary>
		public bool GetFeatureAsBool(string feat)
		{
			string data = GetFeature(feat);
			// Only the exact text "1" is true; "true" or "yes" give false.
			if (data == "1") { return true; }
			else return false;
		}

		/// <summary>
		/// Retrieve an extra feature for the local licence as a long
		/// </summary>
		public Int64 GetFeatureAsLong(string feat, Int64 def = 0)
		{
			string data = GetFeature(feat);
			// A missing or blank feature yields def. Non-numeric text makes Convert.ToInt64 throw
			// FormatException, and values outside Int64 throw OverflowException.
			if (string.IsNullOrWhiteSpace(data))
			{
				return def;
			}
			else return Convert.ToInt64(data);
		}

		#endregion

		/// <summary>
		/// Identifies the machine by joining the Windows ProductId with the identifier of processor
		/// 0 from the registry. A missing key or value contributes an empty string, so the result
		/// can be empty.
		/// </summary>
		class LicenceIdentMiner
		{
			public static string GetUniqueIdentifier()
			{
				return GetProductKey() + GetCPUIdentifier();
			}

			private static string GetProductKey()
			{
				RegistryKey productInfo = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion");

				if (productInfo != null)
				{
					if (productInfo.GetValue("ProductId") != null)
					{
						return productInfo.GetValue("ProductId").ToString();
					}
				}

				return string.Empty;
			}

			private static string GetCPUIdentifier()
			{
				RegistryKey productInfo = Registry.LocalMachine.OpenSubKey(@"Hardware\Description\System\CentralProcessor\0");

				if (productInfo != null)
				{
					if (productInfo.GetValue("Identifier") != null)
					{
						return productInfo.GetValue("Identifier").ToString();
					}
				}

				return string.Empty;
			}
		}





	}




}
