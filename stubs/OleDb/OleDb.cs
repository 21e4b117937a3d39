/*
 * Stand-in for System.Data.OleDb and its Windows providers (SQLOLEDB, VFPOLEDB), which Mono does
 * not implement. Compiled into the program as source, so these classes take the place of
 * System.Data's. The work is handed on to SQLite (Mono.Data.Sqlite): the connection string's Data
 * Source names a folder (the company folder, or the common-files folder), whose Data.sqlite is the
 * database; when that file is missing it is made from the folder's Data.sql. Parameters are
 * positional "?" and bound in order, whatever their names; "[dbo]." is dropped from table names.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : sqlite.State; }
        }

        internal SqliteConnection Sqlite
        {
            get { return sqlite; }
        }

        public void Open()
        {
            var source = Regex.Match(ConnectionString ?? string.Empty, @"Data Source\s*=\s*(""[^""]*""|[^;]*)", RegexOptions.IgnoreCase);
            string folder = source.Groups[1].Value.Trim().Trim('"');
            if (!Directory.Exists(folder))
            {
                throw new InvalidOperationException("Databasen finns inte: " + folder);
            }
            string file = Path.Combine(folder, "Data.sqlite");
            bool create = !File.Exists(file);
            sqlite = new SqliteConnection("Data Source=" + file);
            sqlite.Open();
            string script = Path.Combine(folder, "Data.sql");
            if (create && File.Exists(script))
            {
                using (var cmd = new SqliteCommand(File.ReadAllText(script), sqlite))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            if (sqlite != null)
            {
                sqlite.Dispose();
                sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            var parameter = new OleDbParameter(name, value);
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        internal SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.Sqlite == null)
            {
                throw new InvalidOperationException("Anslutningen är inte öppen");
            }
            string sql = Regex.Replace(CommandText, @"\[dbo\]\.", string.Empty, RegexOptions.IgnoreCase);
            var cmd = new SqliteCommand(sql, Connection.Sqlite);
            foreach (var parameter in Parameters)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = parameter.Value ?? DBNull.Value });
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (var cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// Like the OLE DB adapter, opens a closed connection for the query and closes it again.
        /// </summary>
        public int Fill(DataTable table)
        {
            bool opened = command.Connection.State != ConnectionState.Open;
            if (opened)
            {
                command.Connection.Open();
            }
            try
            {
                using (var cmd = command.ToSqlite())
                using (var reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                    return table.Rows.Count;
                }
            }
            finally
            {
                if (opened)
                {
                    command.Connection.Close();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
