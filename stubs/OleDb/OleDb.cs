/*
 * Stand-in for System.Data.OleDb and its Windows providers (SQLOLEDB, VFPOLEDB), which Mono does
 * not implement. Compiled into the program as source, so these classes take the place of
 * System.Data's. The work is handed on to SQLite (Mono.Data.Sqlite): the connection string's Data
 * Source names a folder (the company folder, or the common-files folder), whose Data.sqlite is the
 * database; when that file is missing it is made from the folder's Data.sql. Parameters are
 * positional "?" and bound in order, whatever their names; "[dbo]." is dropped from table names.
 * Two SQLite differences from SQL Server are evened out: UPPER folds all letters (SQLite's own
 * folds only A-Z, so "Upper(benaemn) like Upper('trä%')" missed "Träskruv"), and a DateTime
 * parameter is bound as text in the form the dates are stored ('yyyy-MM-dd', with " HH:mm:ss"
 * only when it has a time), because SQLite compares the texts.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private SqliteConnection sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(UnicodeUpper));
        }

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
                object value = parameter.Value ?? DBNull.Value;
                if (value is DateTime)
                {
                    // Mono.Data.Sqlite would bind "2026-12-10 00:00:00", which sorts after the stored
                    // "2026-12-10", so "datum >= ?" would leave out the first day.
                    var date = (DateTime)value;
                    value = date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                cmd.Parameters.Add(new SqliteParameter { Value = value });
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

    /// <summary>
    /// UPPER for all letters (SQL Server's UPPER folds å, ä and ö too), in place of SQLite's own.
    /// </summary>
    [SqliteFunction(Name = "UPPER", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class UnicodeUpper : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object value = args[0];
            if (value == null || value is DBNull || value is byte[])
            {
                return value;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture).ToUpperInvariant();
        }
    }
}
