/*
 * Holds SQL Server connection settings, turns them into a connection string, and stores them as
 * XML. SaveSettings writes the object inside a one-element list, and LoadFromFile reads the same
 * list shape back and returns its first entry. Test and GetDataBases both build their connection
 * from CreateConnectionString, so they see the values as last set. Most setters raise
 * PropertyChanged so that a bound view can refresh, but Username and Password do not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BELNOLIO.Adk
{
    public class SqlSettings
    {

        public SqlSettings()
        {
            // queries is not a public member, so SaveSettings does not write it, and the list
            // starts empty on every new or deserialized instance.
            queries = new List<String>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region XML-serialized properties
        // Xml-serialized properties

        public String Query
        {
            get
            {
                return query;
            }
            set
            {
                query = value;
                FirePropertyChanged("Query");
            }
        }

        public String Servername
        {
            get
            {
                return servername;
            }
            set
            {
                servername = value;
                FirePropertyChanged("Servername");
            }

        }

        public String Database
        {
            get
            {
                return database;
            }
            set
            {
                database = value;
                FirePropertyChanged("Database");
            }
        }


        public String Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        public string Password { get; set; }


        public int ConnectionTimeout
        {
            get
            {
                return connectionTimeout;
            }
            set
            {
                connectionTimeout = value;
                FirePropertyChanged("ConnectionTimeout");
            }
        }

        public Boolean UseTrustedConnection
        {
            get
            {
                return useTrustedConnection;
            }
            set
            {
                useTrustedConnection = value;
                FirePropertyChanged("UseTrustedConnection");
            }
        }

        #endregion


        public void SaveSettings(String filename)
        {
            // create the XmlSerializer

            // serialise a single sqlsettings object
            List<SqlSettings> ss = new List<SqlSettings>();
            // Wrapping this object in a list gives the file the List<SqlSettings> root that
            // LoadFromFile expects.
            ss.Add(this);
            XmlSerializer serializer = new XmlSerializer(typeof(List<SqlSettings>));

            // StreamWriter(filename) replaces any existing file at that path.
            using (TextWriter writer = new StreamWriter(filename))
            {
                // serialise it
                serializer.Serialize(writer, ss);

                // close the writer
                writer.Close();
            }

        }


        /// <summary>
        /// Returns a new instance rather than filling this one; callers cast the Object result to
        /// SqlSettings and must handle null when the stored list is empty.
        /// </summary>
        public Object LoadFromFile(String filename)
        {

            XmlSerializer serializer = new XmlSerializer(typeof(List<SqlSettings>));

            // The XmlReader below ignores any DTD and has no resolver, so no external entity or
            // document is loaded while reading.
            using (TextReader reader = new StreamReader(filename))
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                // de-serialise a single SqlSettings object 
                List<SqlSettings> ss = (List<SqlSettings>)serializer.Deserialize(xmlReader);

                // if we managed to get one, return the first
                if ((ss != null) && (ss.Count > 0))
                {
                    return ss[0];
                }

            }

            return null;
        }


        /// <summary>
        /// Returns true when Connect succeeds; a failure surfaces as the exception from Open, never
        /// as false, and Disconnect runs either way.
        /// </summary>
        public bool Test()
        {
            try
            {
                Connect();
            }
            finally
            {
                // If Open threw, thesqlconnection had already been assigned, so this call still
                // closes it.
                Disconnect();
            }

            return true;
        }


        /// <summary>
        /// Uses its own connection, separate from thesqlconnection, and the using block disposes it
        /// on return or on an exception.
        /// </summary>
        public String[] GetDataBases()
        {
            using (SqlConnection conn = new SqlConnection(CreateConnectionString()))
            {
                conn.Open();

                // The Databases schema collection returns one row per database, with the name in
                // the database_name column.
                DataTable databases = conn.GetSchema("Databases");

                if (databases.Rows.Count == 0)
                {
                    // An empty result gives null rather than an empty array.
                    return null;
                }

                List<String> dbs = new List<string>();

                for (int i = 0; i < databases.Rows.Count; i++)
                {
                    String db = databases.Rows[i]["database_name"].ToString();

                    if (db != null)
                    {
                        dbs.Add(db);
                    }

                }

                return dbs.ToArray();

            }
        }



        #region SQL

        /// <summary>
        /// Example: servername srv, database db, trusted connection on and timeout 30 give
        /// server=srv;database=db;Trusted_Connection=SSPI;connection timeout=30. With trusted
        /// connection off, user id and password follow server, and the flag reads No.
        /// </summary>
        public String CreateConnectionString()
        {
            StringBuilder theStringBuilder = new StringBuilder();

            theStringBuilder.Append(String.Format("server={0:s}", servername));

            if (!UseTrustedConnection)
            {
                theStringBuilder.Append(String.Format(";user id={0:s}", username));

                theStringBuilder.Append(String.Format(";password={0:s}", Password));

            }

            theStringBuilder.Append(String.Format(";database={0:s}", database));

            theStringBuilder.Append(String.Format(";Trusted_Connection={0:s}", (UseTrustedConnection ? "SSPI" : "No")));

            theStringBuilder.Append(String.Format(";connection timeout={0:d}", connectionTimeout));


            return theStringBuilder.ToString();

        }


        protected void FirePropertyChanged(String propertyName)
        {
            // This guard covers the case of no subscribers, when the event field is null.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        private void SaveDataTableAsCSV(DataTable table, String filename)
        {

      
        }


        private void SaveDataTableAsXML(DataTable table, String filename)
        {
            table.WriteXml(filename);
        }


        /// <summary>
        /// The ext argument is overwritten, so only exportformat decides the result: xml for the
        /// default XML, csv for CSV, and any other enum value throws.
        /// </summary>
        private String GetExtensionForExportFormat(String ext)
        {
            switch (exportformat)
            {
                case ExportFormats.XML:
                    ext = "xml";
                    break;

                case ExportFormats.CSV:
                    ext = "csv";
                    break;

                default:
                    throw new Exception("Invalid export format:" + exportformat.ToString());

            }

            return ext;
        }

        #endregion



        public enum ExportFormats { XML, CSV };
        ExportFormats exportformat = ExportFormats.XML;

        /// <summary>
        /// This instance initializer uses the static tokens below; statics are set before any
        /// instance exists, so both entries are non-null.
        /// </summary>
        string[] filenamevariables = new string[] { VarProfile, VarDate };


        public static readonly String DefaultTableName = "Row";
        private static readonly String VarProfile = "$profile";
        private static readonly String VarDate = "$date";


        String query = string.Empty;

        List<String> queries;
        SqlConnection thesqlconnection = null;

        string username = string.Empty;
        string passwordencrypted = string.Empty;
        string passwordplain = string.Empty;
        string servername = string.Empty;
        string hostname = string.Empty;
        Boolean useTrustedConnection = false;
        String database = string.Empty;
        /// <summary>
        /// In seconds, as SqlClient reads connection timeout; 30 applies until the value is set or
        /// loaded.
        /// </summary>
        int connectionTimeout = 30;

        private void Connect()
        {

            String connstr = CreateConnectionString();

            // Each call replaces the stored connection with a new one, and Disconnect closes only
            // the latest.
            thesqlconnection = new SqlConnection(connstr);
            thesqlconnection.Open();

        }


        private void Disconnect()
        {
            // The connection is null when Connect never reached the assignment.
            if (thesqlconnection != null)
            {
                thesqlconnection.Close();
            }

        }
    }
}
