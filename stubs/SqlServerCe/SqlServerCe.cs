// Stand-in for SQL Server Compact: the database file is a DataSet saved as XML with its schema; runs the CREATE TABLE, INSERT and TableDirect calls the parts make.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    [Flags]
    public enum ResultSetOptions { None = 0, Updatable = 1, Scrollable = 2 }

    public class SqlCeEngine : IDisposable
    {
        private readonly string file;

        public SqlCeEngine(string connectionString) { file = SqlCeConnection.DataSource(connectionString); }

        public void CreateDatabase()
        {
            if (File.Exists(file)) throw new IOException("The database file already exists: " + file);
            new DataSet().WriteXml(file, XmlWriteMode.WriteSchema);
        }

        public void Dispose() { }
    }

    public class SqlCeConnection
    {
        internal DataSet Data;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }
        public ConnectionState State { get { return Data == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public void Open()
        {
            DataSet data = new DataSet();
            data.ReadXml(DataSource(ConnectionString), XmlReadMode.ReadSchema);
            Data = data;
        }

        /// <summary>Writes the tables back to the file.</summary>
        public void Close()
        {
            if (Data != null) Data.WriteXml(DataSource(ConnectionString), XmlWriteMode.WriteSchema);
            Data = null;
        }

        public SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }

        internal static string DataSource(string connectionString)
        {
            foreach (string pair in connectionString.Split(';'))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase)) return kv[1].Trim();
            }
            throw new ArgumentException("No Data Source in the connection string.");
        }
    }

    public class SqlCeCommand
    {
        public SqlCeConnection Connection { get; set; }
        public string CommandText { get; set; }
        /// <summary>TableDirect: CommandText names the table that ExecuteResultSet opens.</summary>
        public CommandType CommandType { get; set; }
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public int ExecuteNonQuery()
        {
            const RegexOptions opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            Match m = Regex.Match(CommandText, @"^\s*CREATE\s+TABLE\s+\[?(\w+)\]?\s*\((.*)\)\s*$", opt);
            if (m.Success)
            {
                DataTable t = Connection.Data.Tables.Add(m.Groups[1].Value);
                // Splits at the commas outside parentheses, so IDENTITY(1,1) stays whole.
                foreach (string def in Regex.Split(m.Groups[2].Value, @",(?![^(]*\))"))
                {
                    Match c = Regex.Match(def, @"^\s*\[?(\w+)\]?\s*\[?(\w+)\]?(.*)$", opt);
                    DataColumn col = t.Columns.Add(c.Groups[1].Value, ClrType(c.Groups[2].Value));
                    string rest = c.Groups[3].Value.ToUpperInvariant();
                    col.AutoIncrement = rest.Contains("IDENTITY");
                    col.AllowDBNull = !rest.Contains("NOT NULL");
                    if (rest.Contains("PRIMARY KEY")) t.PrimaryKey = new[] { col };
                }
                return 0;
            }
            m = Regex.Match(CommandText, @"^\s*INSERT\s+INTO\s+\[?(\w+)\]?\s*\(([^)]*)\)\s*VALUES\s*\(([^)]*)\)\s*$", opt);
            if (!m.Success) throw new NotSupportedException("The SQL CE stand-in runs CREATE TABLE and INSERT only: " + CommandText);
            DataTable table = Table(m.Groups[1].Value);
            string[] cols = m.Groups[2].Value.Split(',');
            string[] vals = m.Groups[3].Value.Split(',');
            DataRow row = table.NewRow();
            // The column converts the value to its type, and throws when it can't (e.g. "" into int).
            for (int i = 0; i < cols.Length; i++) row[cols[i].Trim()] = Parameters.ValueOf(vals[i].Trim()) ?? DBNull.Value;
            table.Rows.Add(row);
            return 1;
        }

        /// <summary>
        /// The options are ignored and the result set is always insertable, whereas SQL Server
        /// Compact allows Insert only when ResultSetOptions.Updatable is passed.
        /// </summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options) { return new SqlCeResultSet(Table(CommandText)); }

        private DataTable Table(string name)
        {
            return Connection.Data.Tables[name] ?? throw new InvalidOperationException("The specified table does not exist. [ " + name + " ]");
        }

        private static Type ClrType(string sqlType)
        {
            switch (sqlType.ToLowerInvariant())
            {
                case "int": return typeof(int);
                case "bigint": return typeof(long);
                case "float": return typeof(double);
                case "binary": return typeof(byte[]);
                // Any other type name, such as datetime or nvarchar, gives a string column here,
                // whereas SQL Server Compact maps datetime to DateTime.
                default: return typeof(string);
            }
        }
    }

    public class SqlCeParameter
    {
        internal string ParameterName;
        public object Value { get; set; }
    }

    public class SqlCeParameterCollection
    {
        private readonly List<SqlCeParameter> list = new List<SqlCeParameter>();

        public void Clear() { list.Clear(); }

        public SqlCeParameter Add(string name, SqlDbType type)
        {
            SqlCeParameter p = new SqlCeParameter { ParameterName = name };
            list.Add(p);
            return p;
        }

        /// <summary>
        /// The type and size are dropped here, while SQL Server Compact keeps them on the
        /// parameter's SqlDbType and Size.
        /// </summary>
        public SqlCeParameter Add(string name, SqlDbType type, int size) { return Add(name, type); }

        public SqlCeParameter AddWithValue(string name, object value)
        {
            SqlCeParameter p = Add(name, SqlDbType.Variant);
            p.Value = value;
            return p;
        }

        internal object ValueOf(string name)
        {
            SqlCeParameter p = list.Find(x => string.Equals(x.ParameterName, name, StringComparison.OrdinalIgnoreCase));
            if (p == null) throw new InvalidOperationException("The parameter " + name + " has no value.");
            return p.Value;
        }
    }

    /// <summary>Inserts records into the table that a TableDirect command opened.</summary>
    public class SqlCeResultSet
    {
        private readonly DataTable table;

        internal SqlCeResultSet(DataTable table) { this.table = table; }

        public SqlCeUpdatableRecord CreateRecord() { return new SqlCeUpdatableRecord(table.Columns.Count); }

        /// <summary>Fields left unset (null) take their default, so the identity column numbers itself.</summary>
        public void Insert(SqlCeUpdatableRecord record)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < record.FieldCount; i++)
                if (record[i] != null) row[i] = record[i];
            table.Rows.Add(row);
        }

        public void Close() { }
    }

    public class SqlCeUpdatableRecord
    {
        private readonly object[] values;

        internal SqlCeUpdatableRecord(int fieldCount) { values = new object[fieldCount]; }

        public int FieldCount { get { return values.Length; } }

        public object this[int ordinal]
        {
            get { return values[ordinal]; }
            set { values[ordinal] = value; }
        }
    }
}
