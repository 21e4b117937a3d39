/*
 * Turns a company folder into an OLE DB connection string. FromPath reads the server instance and
 * database name from the company's settings file and resolves a "(local)" server through
 * TryGuessServerFromLocal. With no server it builds a file-database string; otherwise it builds a
 * SQL Server string for the requested authentication mode and can prove it with TestConnection.
 * FromCommonFilesPath follows the same settings path for the shared common database, but it never
 * throws and never tests the string. GetMSSQLConnectionString and GetVFPConnectionString only fill
 * the format templates, so every caller gets strings of the same shape.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Net;
using System.IO;
using BeltaVex.Adk;
using BELNOLIO.Adk;
using BELNOLIO.ODBC;
using BeltaVex.Helpers;
using BeltaVex;

namespace BELNOLIO.ODBC
{    
    public class AdminConnectionString
    {
        public AdminConnectionString() { }

        /// <summary>
        /// One log4net logger for the class, named after the declaring type; FromPath logs every
        /// one of its failures through it as Fatal before rethrowing.
        /// </summary>
        static log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #region Constants and Fields

        /// <summary>
        /// Opens and closes a real connection to prove the string works. It never throws, so
        /// callers branch on the bool and build their own message from errorMessage, which is empty
        /// on success and holds the provider's message on failure.
        /// </summary>
        static bool TestConnection(string connStr, out string errorMessage)
        {
            using (var conn = new OleDbConnection(connStr))
            {
                try
                {                    
                    conn.Open();
                    errorMessage = string.Empty;
                    return true;
                }
                catch (Exception conex)
                {
                errorMessage = conex.Message;
                return false;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// The MSS q l_ credentials.
        /// </summary>
        const string MSSQL_CREDENTIALS = @"Provider=SQLOLEDB.1;Password={3};Persist Security Info=False;User ID={2};Initial Catalog={1};Data Source={0};";

        /// <summary>
        /// The MSS q l_ win auth.
        /// </summary>
        const string MSSQL_WIN_AUTH = @"Provider=SQLOLEDB.1;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog={1};Data Source={0};";

        /// <summary>
        /// The VFP.
        /// </summary>
        private const string VFP = @"Provider=VFPOLEDB.1;Data Source=""{0}"";Extended Properties=""SourceType=DBF""";

        #endregion

        #region Properties

        #endregion

        #region Public Methods
        /// <summary>
        /// Generate connections string from a path, the path to the company folder
        /// </summary>
        /// <param name="companyFolder">
        /// The path.
        /// </param>
        /// <param name="forcedUser">
        /// The forced user.
        /// </param>
        /// <param name="forcedPassword">
        /// The forced password.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string FromPath(string companyFolder, IntegrationSqlAuthModes mode = IntegrationSqlAuthModes.Default, string forcedUser = null, string forcedPassword = null, bool skipTestConnection = false)
        {
            // This outer try exists so that any failure below, including the exceptions thrown on
            // purpose, is logged and then rethrown with its original stack trace.
            try
            {
                string cs = "";
                var ini = FtgIni.GetFtgIniFile(companyFolder);

                // The ini path is worked out before this check. Both checks throw a plain
                // Exception whose message names the missing folder or file.
                if (!Directory.Exists(companyFolder)) {
                    throw new Exception("Sökvägen \"" + companyFolder + "\" som angetts som mapp för Visma Administrationföretaget finns inte.");
                }
                if (!File.Exists(ini))
                {
                    throw new Exception("Inställningsfilen \"" + ini + "\" finns inte och vi kan därför inte ta reda på vilken SQL-server och databas som ska användas.");
                }

                // The file is read as ISO-8859-1, so single-byte non-ASCII characters in server or
                // database names decode as the file stores them.
                var parser = new Helpers.IniParser(ini, System.Text.Encoding.GetEncoding("iso-8859-1"));
                if (parser == null)
                {
                    throw new Exception("Kunde inte öppna inställningsfilen \"" + ini + "\"och vi kan därför inte ta reda på vilken SQL-server och databas som ska användas. Kontrollera rättigheterna så aktuell användare får komma åt filen.");
                }
                string Server = "";
                string Database = "";
                string User = "";
                string Password = "";
                // Each read is wrapped twice. A failure reading DBInstance therefore surfaces as
                // "Fel när inställningar lästes från <ini>: Fel när servernamnet skulle läsas från
                // Ftg.ini: <original message>".
                try
                {
                    try
                    {
                        Server = (parser.GetSetting("DataSource", "DBInstance") ?? string.Empty).Trim();
                        // A missing key gives an empty string, not null. A leading colon is
                        // dropped, so ":SRV01\SQL" becomes "SRV01\SQL".
                        if (Server.StartsWith(":")) Server = Server.Substring(1);
                    }
                    catch (Exception exServer) {
                        throw new Exception("Fel när servernamnet skulle läsas från Ftg.ini: " + exServer.Message);
                    }
                    try
                    {
                        Database = (parser.GetSetting("DataSource", "DBName") ?? string.Empty).Trim();
                    }
                    catch (Exception exDatabase)
                    {
                        throw new Exception("Fel när databasnamnet skulle läsas från Ftg.ini: " + exDatabase.Message);
                    }

                    // Only the start of the name is compared, and it is lowered first, so
                    // "(LOCAL)\SQLEXPRESS" is resolved too and the instance suffix is kept.
                    if ((Server ?? string.Empty).ToLower().StartsWith("(local)"))
                    {
                        Server = TryGuessServerFromLocal(companyFolder, Server);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Fel när inställningar lästes från " + ini + ": " + ex.Message);
                }

                // An empty server selects the file-database provider pointed at the company
                // folder. In that case no mode handling and no connection test run.
                if (string.IsNullOrEmpty(Server))
                {
                    cs = GetVFPConnectionString(companyFolder);
                }
                else
                {
                    string conErrMsg = null;
                    // SQL mode uses forcedUser unchanged as the SQL login and requires it to be
                    // non-blank. The password may be null, which formats as an empty Password
                    // value.
                    if (mode == IntegrationSqlAuthModes.SQLUser)
                    {
                        User = forcedUser;
                        Password = forcedPassword;
                        if (string.IsNullOrWhiteSpace(User)) {
                            throw new ArgumentException("Läge är satt till SQL men inget användarnamn har angivits");
                        }
                        cs = GetMSSQLConnectionString(Server, Database, User, Password);

                        // With skipTestConnection set, the string is returned untested, so a wrong
                        // login only shows up when the caller opens the connection.
                        if (!skipTestConnection && !TestConnection(cs, out conErrMsg))
                        {
                            throw new ArgumentException("Kan inte ansluta till databasen \"" + Database + "\" på SQL-servern \"" + Server + "\" med användarnamn \"" + User + "\" i SQL-läge: " + conErrMsg);
                        }
                    } else if (mode == IntegrationSqlAuthModes.VismaUser)
                    {
                        // The system-user login is the database name, an underscore and the user:
                        // database "DB1" and user "user1" give "DB1_user1". The blank check tests
                        // forcedUser because the prefixed name always contains at least the
                        // underscore.
                        User = Database + "_" + forcedUser;
                        Password = forcedPassword;
                        if (string.IsNullOrWhiteSpace(forcedUser))
                        {
                            throw new ArgumentException("Läge är satt till Visma men inget användarnamn har angivits");
                        }
                        cs = GetMSSQLConnectionString(Server, Database, User, Password);
                        if (!skipTestConnection && !TestConnection(cs, out conErrMsg))
                        {
                            throw new ArgumentException("Kan inte ansluta till databasen \"" + Database + "\" på SQL-servern \"" + Server + "\" med användarnamn \"" + User + "\" i Visma-läge. Tänk på att en Visma-användare måste ha loggat in i Visma Administration för att vara säker på att rättigheter ska ställas in för användaren: " + conErrMsg);
                        }
                    } else if (mode == IntegrationSqlAuthModes.WindowsUser)
                    {
                        // Windows mode passes no user, so GetMSSQLConnectionString picks the
                        // integrated-security template and any forcedUser or forcedPassword is
                        // ignored.
                        cs = GetMSSQLConnectionString(Server, Database, null, null);
                        if (!skipTestConnection && !TestConnection(cs, out conErrMsg))
                        {
                            throw new ArgumentException("Kan inte ansluta till databasen \"" + Database + "\" på SQL-servern \"" + Server + "\" med Windowsanvändaren \"" + User + "\" i Windows Authentication-läge: " + conErrMsg);
                        }
                    }
                    else // Default / gissa läge
                    {
                        // Guess mode without a user only tries Windows authentication.
                        if (string.IsNullOrWhiteSpace(forcedUser))
                        {
                            cs = GetMSSQLConnectionString(Server, Database, null, null);
                            if (!skipTestConnection && !TestConnection(cs, out conErrMsg))
                            {
                                throw new ArgumentException("Kan inte ansluta till databasen \"" + Database + "\" på SQL-servern \"" + Server + "\" med Windowsanvändaren \"" + User + "\" i Gissa-läge: " + conErrMsg);
                            }
                        }
                        else
                        {
                            // Guess mode with a user first tries the prefixed system login
                            // ("DB1_user1"), then falls back to forcedUser as a plain SQL login.
                            // The final error names both logins.
                            User = Database + "_" + forcedUser;
                            Password = forcedPassword;
                            cs = GetMSSQLConnectionString(Server, Database, User, Password);
                            // When skipTestConnection is set, this condition is false, so the
                            // prefixed string is returned and the plain-login fallback is never
                            // built.
                            if (!skipTestConnection && !TestConnection(cs, out conErrMsg))
                            {
                                cs = GetMSSQLConnectionString(Server, Database, forcedUser, forcedPassword);
                                if (!skipTestConnection && !TestConnection(cs, out conErrMsg))
                                {
                                    throw new ArgumentException("Kan inte ansluta till databasen \"" + Database + "\" på SQL-servern \"" + Server + "\" varken med användarnamn \"" + User + "\" (Visma-användare) eller med \"" + forcedUser + "\" (SQL-användare) i Gissa-läge. Tänk på att en Visma-användare måste ha loggat in i Visma Administration för att vara säker på att rättigheter ska ställas in för användaren: " + conErrMsg);
                                }
                            }
                        }
                    }
                }

                return cs;
            }
            catch (Exception ex)
            {
                // Every failure is logged as Fatal here, including the ArgumentExceptions raised
                // for bad mode input. The bare throw keeps the original exception type and stack
                // for the caller.
                logger.Fatal("Failed to generate connection string", ex);
                throw;
            }
        }

        /// <summary>
        /// The try guess server from local.
        /// </summary>
        /// <param name="companyFolder">
        /// The path.
        /// </param>
        /// <param name="server">
        /// The server.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string TryGuessServerFromLocal(string companyFolder, string server)
        {
            // Replaces "(local)" with the host the company folder lives on: the file server for a
            // mapped drive or UNC path, and this machine otherwise. The whole name is lowered
            // before Replace because Replace is case-sensitive and the caller matched "(local)" in
            // any case. As a result, the returned name comes back in lower case.
            try
            {
                string path = string.Empty;
                // For a mapped drive only the root, such as "Z:\", is resolved to its UNC path;
                // the rest of the folder path is not needed to find the host.
                if (PathHelper.GetIsMappedDrive(companyFolder))
                {
                    // if it is mapped drive, get the UNC from it
                    string driveLetter = Path.GetPathRoot(companyFolder);
                    path = PathHelper.GetUNCPath(driveLetter);
                }
                else if (PathHelper.IsUNC(companyFolder)) // if the path starts with \\ (if it's an UNC)
                {
                    path = companyFolder;
                }
                else // only assume it's a local path if the path is local
                {
                    try
                    {
                        // For a local folder, "(local)\sqlexpress" becomes "<this machine's DNS
                        // host name>\sqlexpress". If the host-name lookup throws, "localhost" is
                        // used instead.
                        server = server.ToLower().Replace("(local)", System.Net.Dns.GetHostName());
                    }
                    catch (Exception)
                    {
                        server = server.ToLower().Replace("(local)", "localhost");
                    }

                    return server;
                }

                // If the UNC lookup returned nothing, the server name is returned unchanged and
                // still contains "(local)".
                if (!string.IsNullOrWhiteSpace(path))
                {
                    try
                    {
                        // Uri parses a UNC path with the server as Host, so "\\filesrv\share\ftg"
                        // gives "filesrv" and "(local)\sql" becomes "filesrv\sql". A path Uri
                        // can't parse throws, and the exception is rewrapped with the path in its
                        // message.
                        var host = new Uri(path).Host;
                        server = server.ToLower().Replace("(local)", host);
                    }
                    catch (Exception exUNCPath)
                    {
                        throw new Exception("Fel när Host skulle hämtas ur " + path + ": " + exUNCPath.Message);
                    }
                }

                return server;
            }
            catch (Exception ex)
            {
                // Every failure, including the rewrapped Uri error, is wrapped once more, so
                // callers see a message chain that starts with "Fel när servernamnet skulle tas
                // fram".
                throw new Exception("Fel när servernamnet skulle tas fram: " + ex.Message);
            }
        }

        /// <summary>
        /// The from common files path.
        /// </summary>
        /// <param name="commonFiles">
        /// The common files.
        /// </param>
        /// <param name="companyFolder">
        /// The path.
        /// </param>
        /// <param name="forcedUser">
        /// The forced user.
        /// </param>
        /// <param name="forcedPassword">
        /// The forced password.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string FromCommonFilesPath(string commonFiles, string companyFolder, IntegrationSqlAuthModes mode = IntegrationSqlAuthModes.Default, string forcedUser = null, string forcedPassword = null)
        {
            // Builds the string for the shared common database rather than the company database. A
            // missing settings file yields an empty string. Any failure after the file is opened
            // is swallowed, and whatever string was built so far is returned, which is usually
            // empty.
            string ConnectionString = "";

            string ini = FtgIni.GetFtgIniFile(companyFolder);

            if (!File.Exists(ini))
            {
                return string.Empty;
            }

            var parser = new Helpers.IniParser(ini, System.Text.Encoding.GetEncoding("iso-8859-1"));
            if (parser == null)
            {
                return string.Empty;
            }
            string Server = "";
            // The database name is fixed; only the server and the credentials come from the
            // company's settings file.
            string Database = "SPCSADM_COMMON";
            string User = "";
            string Password = "";
            try
            {
                Server = (parser.GetSetting("DataSource", "DBInstance") ?? string.Empty).Trim();
                if (Server.StartsWith(":")) Server = Server.Substring(1);

                if ((Server ?? string.Empty).ToLower().StartsWith("(local)"))
                {
                    Server = TryGuessServerFromLocal(companyFolder, Server);
                }
                try
                {
                    // Credentials come from DPUser and DPPassword. If they are missing or
                    // unreadable, User stays empty and GetMSSQLConnectionString falls back to
                    // integrated security.
                    User = (parser.GetSetting("DataSource", "DPUser") ?? string.Empty).Trim();
                    Password = (parser.GetSetting("DataSource", "DPPassword") ?? string.Empty).Trim();

                }
                catch { }

                if (string.IsNullOrEmpty(Server))
                {
                    // Without a server, the file-database string points at the common files
                    // folder, not at the company folder as in FromPath.
                    ConnectionString = GetVFPConnectionString(commonFiles);
                }
                else {
                    ConnectionString = GetMSSQLConnectionString(Server, Database, User, Password);
                }
            }
            catch { }
            return ConnectionString;
        }

        /// <summary>
        /// The get m s s q l connection string.
        /// </summary>
        /// <param name="server">
        /// The server.
        /// </param>
        /// <param name="database">
        /// The database.
        /// </param>
        /// <param name="user">
        /// The user.
        /// </param>
        /// <param name="password">
        /// The password.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetMSSQLConnectionString(string server, string database, string user, string password)
        {
            // A null or empty user selects integrated security and drops the password entirely.
            // Otherwise all four values go into the credentials template, user and password quoted
            // where the syntax needs it: ("SRV", "DB", "sa", "x") gives "...Password=x;...User ID=sa;Initial Catalog=DB;Data Source=SRV;".
            string ConnectionString = "";
            if (string.IsNullOrEmpty(user)) {
                ConnectionString = string.Format(
                    MSSQL_WIN_AUTH,
                    server,
                    database
                    );
            } else {
                ConnectionString = string.Format(
                MSSQL_CREDENTIALS,
                server,
                database,
                Quoted(user),
                Quoted(password));
            }
            
            return ConnectionString;
        }

        /// <summary>
        /// A value as the connection string syntax takes it: quoted where it holds a semicolon,
        /// an equals sign, a quote or outer blanks, else as given.
        /// </summary>
        static string Quoted(string value)
        {
            var pair = new StringBuilder();
            System.Data.Common.DbConnectionStringBuilder.AppendKeyValuePair(pair, "v", value ?? "");
            return pair.ToString().Substring(2);
        }

        /// <summary>
        /// The get vfp connection string.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetVFPConnectionString(string path)
        {
            // The template quotes the path, so a folder with spaces stays one Data Source value.
            // SourceType=DBF makes the provider open the folder as a set of free DBF tables.
            return string.Format(VFP, path);
        }
        #endregion
    }

}
