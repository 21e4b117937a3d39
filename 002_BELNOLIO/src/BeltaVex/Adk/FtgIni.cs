/*
 * Holds the section, key and file name strings for a company's Ftg.ini settings file, and builds
 * that file's full path from a company folder. The constants are plain strings, and nothing here
 * reads or parses the file.
 */
using System.ComponentModel;
using System.IO;


namespace BeltaVex.Adk
{
    public class FtgIni
    {
        #region constants

        public const string DS_AUTH = "Auth";
        public const string DS_DATABASE = "DBName";
        public const string DS_DISPLAY_NAME = "DisplayName";
        public const string DS_DISPLAY_VARIANT = "DisplayVariant";
        public const string DS_DISPLAY_VERSION = "DisplayVersion";
        public const string DS_PASSWORD = "DPPassword";
        public const string DS_SERVER = "DBInstance";
        public const string DS_USER = "DPUser";
        public const string FTG_INI_COMPANY_EXCLUSIVE = "Exclusive";

        public const string FTG_INI_BUILD_SERVICE = "Byggtjanst";
        public const string FTG_INI_BUILD_SERVICE_ACTIVE = "Active";
        public const string FTG_INI_CURRENCY_CLIENT = "CurrencyClient";
        public const string FTG_INI_CURRENCY_SUPPL = "CurrencySupplier";
        public const string FTG_INI_FILE_NAME = "Ftg.ini";
        public const string FTG_INI_SECT_COMPANY = "Company";
        public const string FTG_INI_SECT_DATASOURCE = "DataSource";

        /// <summary>
        /// Path.Combine adds a directory separator when one is needed, so the folder "Co1" gives
        /// "Co1\Ftg.ini" on Windows. A null folder throws ArgumentNullException.
        /// </summary>
        internal static string GetFtgIniFile(string companyFolder)
        {
            return Path.Combine(companyFolder, FTG_INI_FILE_NAME);
        }

        #endregion
    }
}
