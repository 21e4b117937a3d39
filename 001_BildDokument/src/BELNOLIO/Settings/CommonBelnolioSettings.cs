/*
 * Holds the paths and credentials needed to reach a company's data, and most setters raise
 * PropertyChanged so bound views update. Each password is kept twice: the plain form is marked
 * XmlIgnore, and the encrypted form is the one XML serialization writes and reads, with each
 * setter keeping the other field in step through Encryption. The SQL authentication mode is
 * likewise serialized as a nullable int and exposed to code as an enum.
 */
using BELNOLIO.Adk;
using BELNOLIO.Utils;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BELNOLIO.Settings
{
    public class CommonBelnolioSettings : INotifyPropertyChanged
    {
        private string companypath = String.Empty;
        private string adkpath = String.Empty;
        private string commonfiles = String.Empty;
        private string programpath = String.Empty;
        private string username = String.Empty;
        /// <summary>
        /// The password fields start as null, unlike the other strings, until a setter or
        /// deserialization assigns them.
        /// </summary>
        private string passwordplain;
        private string passwordencrypted;
        private string sqlusername = String.Empty;
        private string sqlpasswordplain;
        private string sqlpasswordencrypted;
        private int? sqlauthmode;
        public event PropertyChangedEventHandler PropertyChanged;

        public CommonBelnolioSettings()
        {
            companypath = String.Empty;
            adkpath = String.Empty;
            commonfiles = String.Empty;
        }

        public string ProgramPath
        {
            get
            {
                return programpath;
            }
            set
            {
                programpath = value;
                FirePropertyChanged("ProgramPath");
            }
        }

        public string CompanyPath
        {
            get
            {
                return companypath;
            }
            set
            {
                companypath = value;
                FirePropertyChanged("CompanyPath");
            }
        }

        public string CommonFiles
        {
            get
            {
                return commonfiles;
            }
            set
            {
                commonfiles = value;
                FirePropertyChanged("CommonFiles");
            }
        }

        public string AdkPath
        {
            get
            {
                return adkpath;
            }
            set
            {
                adkpath = value;
                FirePropertyChanged("AdkPath");
            }
        }

        public string CompanyUsername
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
                FirePropertyChanged("CompanyUsername");
            }
        }

        [XmlIgnore]
        public string CompanyPassword
        {
            get
            {
                return passwordplain;
            }
            set
            {
                passwordplain = value;

                // An empty password stores an empty encrypted value rather than the ciphertext of
                // an empty string.
                if (string.Empty != value)
                {
                    passwordencrypted = Encryption.EncryptString(value);
                }
                else
                {
                    passwordencrypted = string.Empty;
                }
                FirePropertyChanged("CompanyPassword");
            }
        }

        /// <summary>
        /// Setting this is how a deserialized value fills the plain password. The plain field first
        /// receives the raw text, so it always matches the latest assignment even when decryption
        /// fails.
        /// </summary>
        public string CompanyPasswordEncrypted
        {
            get
            {
                return passwordencrypted;
            }
            set
            {
                passwordencrypted = value;
                passwordplain = value;

                // Any decryption failure, for example text that is not Base64 or was encrypted
                // under another passphrase, is swallowed, and the plain password is left equal to
                // the stored text.
                try
                {
                    if (value != string.Empty)
                    {
                        passwordplain = Encryption.DecryptString(value);
                    }
                }
                catch
                {

                }
                // Only the encrypted name is raised here, so listeners of CompanyPassword are not
                // told that it changed.
                FirePropertyChanged("CompanyPasswordEncrypted");
            }
        }

        public string CompanySQLUsername
        {
            get
            {
                return sqlusername;
            }
            set
            {
                sqlusername = value;
                FirePropertyChanged("CompanySQLUsername");
            }
        }

        [XmlIgnore]
        public string CompanySQLPassword
        {
            get
            {
                return sqlpasswordplain;
            }
            set
            {
                sqlpasswordplain = value;
                // Works like CompanyPassword: empty stays empty, and anything else is encrypted at
                // once.
                if (string.Empty != value)
                {
                    sqlpasswordencrypted = Encryption.EncryptString(value);
                }
                else
                {
                    sqlpasswordencrypted = string.Empty;
                }
                FirePropertyChanged("CompanySQLPassword");
            }
        }

        public string CompanySQLPasswordEncrypted
        {
            get
            {
                return sqlpasswordencrypted;
            }
            set
            {
                sqlpasswordencrypted = value;
                sqlpasswordplain = value;

                // The same decrypt-on-set scheme as CompanyPasswordEncrypted, so a failure leaves
                // the stored text as the plain SQL password.
                try
                {
                    if (value != string.Empty)
                    {
                        sqlpasswordplain = Encryption.DecryptString(value);
                    }
                }
                catch
                {

                }
                FirePropertyChanged("CompanySQLPasswordEncrypted");
            }
        }

        [XmlIgnore]
        public IntegrationSqlAuthModes CompanySQLAuthMode
        {
            get
            {
                // A null stored mode reads as the enum member whose value is 0.
                return (IntegrationSqlAuthModes)(sqlauthmode ?? 0);
            }
            set
            {
                sqlauthmode = (int)value;
                FirePropertyChanged("CompanySQLAuthMode");
            }
        }

        /// <summary>
        /// This is the form XML serialization sees for the auth mode. Its setter raises no
        /// PropertyChanged, so loading a file does not notify listeners of CompanySQLAuthMode.
        /// </summary>
        public int? CompanySQLAuthModeAsInt
        {
            get
            {
                return sqlauthmode;
            }
            set
            {
                sqlauthmode = value;
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the given name when at least one handler is attached.
        /// </summary>
        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
