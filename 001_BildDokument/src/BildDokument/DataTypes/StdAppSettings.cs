/*
 * The program's settings: the company connection from CommonBelnolioSettings plus the image
 * search order, the print profiles, the image defaults, the e-mail account and the update stamp.
 * Globals keeps them as a one-item XML list in the common data folder. The e-mail password is
 * stored encrypted, like the SQL password of the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using BELNOLIO.Settings;
using BELNOLIO.Utils;

namespace BildDokument.DataTypes
{
    [Serializable]
    public class StdAppSettings : CommonBelnolioSettings
    {
        string emailpassword = string.Empty;

        /// <summary>
        /// The image sources in search order; ImageController stops at the first one not in use.
        /// </summary>
        public BindingList<FolderPriorityItem> ImagePriority { get; set; } = new BindingList<FolderPriorityItem>();
        public List<Profile> Templates { get; set; } = new List<Profile>();
        public DateTime LastWebUpdateCheck { get; set; }
        public string DefaultImageFolder { get; set; } = string.Empty;
        public int DefaultMaxWidth { get; set; }
        public int DefaultMaxHeight { get; set; }
        public string BestLevDatumLoockup { get; set; } = string.Empty;

        public string EmailSenderEmail { get; set; } = string.Empty;
        public string EmailSenderName { get; set; } = string.Empty;
        public string EmailHostname { get; set; } = string.Empty;
        public string EmailUsername { get; set; } = string.Empty;
        public bool EmailUseSSL { get; set; }

        [XmlIgnore]
        public string EmailPassword
        {
            get { return emailpassword; }
            set { emailpassword = value ?? string.Empty; FirePropertyChanged("EmailPassword"); }
        }

        /// <summary>
        /// The stored form of EmailPassword; a value that does not decrypt is kept as it is.
        /// </summary>
        public string EmailPasswordEncrypted
        {
            get { return emailpassword == string.Empty ? string.Empty : Encryption.EncryptString(emailpassword); }
            set
            {
                emailpassword = value ?? string.Empty;
                try
                {
                    if (emailpassword != string.Empty)
                        emailpassword = Encryption.DecryptString(emailpassword);
                }
                catch
                {
                }
            }
        }

        public static void SerializeToXML(List<StdAppSettings> list, string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<StdAppSettings>));
            using (TextWriter writer = new StreamWriter(fileName))
                serializer.Serialize(writer, list);
        }

        public static List<StdAppSettings> DeserializeFromXML(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<StdAppSettings>));
            using (TextReader reader = new StreamReader(fileName))
                return (List<StdAppSettings>)serializer.Deserialize(reader);
        }
    }
}
