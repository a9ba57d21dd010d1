// Stand-in for System.Data.OleDb (Windows-only OLE DB providers): the members the parts call,
// compiled as source into them. Routes by Provider: Microsoft.Jet.OLEDB.4.0 opens the .mdb file
// as an SQLite database through Mono.Data.Sqlite and passes the code's SQL as it is. The Excel
// (Jet/ACE Extended Properties=Excel) route is in OleDbExcel.cs and the SQLOLEDB route in
// OleDbSqlServer.cs; a part that compiles only this file has the Jet route alone. The types are
// internal: each part has its own copy, and none clashes with another part's.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    internal sealed partial class OleDbConnection : IDisposable
    {
        private DbConnection inner;

        public OleDbConnection()
        {
            ConnectionString = string.Empty;
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        internal DbConnection Inner
        {
            get
            {
                if (inner == null || inner.State != ConnectionState.Open)
                    throw new InvalidOperationException("The connection is not open.");
                return inner;
            }
        }

        public void Open()
        {
            var parts = new DbConnectionStringBuilder();
            parts.ConnectionString = ConnectionString;
            string provider = parts.ContainsKey("Provider") ? parts["Provider"].ToString() : string.Empty;
            string source = parts.ContainsKey("Data Source") ? parts["Data Source"].ToString().Trim() : string.Empty;
            string extended = parts.ContainsKey("Extended Properties") ? parts["Extended Properties"].ToString() : string.Empty;

            // Backslashes in Data Source become '/' where the directory separator is '/', so a
            // Windows path written in the code still opens. Jet takes the path as Windows gives
            // it.
            string path = Path.DirectorySeparatorChar == '/' ? source.Replace('\\', '/') : source;
            bool excel = extended.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0;
            if (provider.StartsWith("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase) && !excel)
            {
                // Jet database: the .mdb file is an SQLite file. Jet fails on a missing file
                // instead of creating one, and so does this.
                if (!File.Exists(path))
                    throw new FileNotFoundException("Could not find file '" + source + "'.", source);
                var builder = new SqliteConnectionStringBuilder();
                builder.DataSource = path;
                builder.FailIfMissing = true;
                inner = new SqliteConnection(builder.ConnectionString);
                inner.Open();
                return;
            }

            if (excel && (provider.StartsWith("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase)
                || provider.StartsWith("Microsoft.ACE.OLEDB", StringComparison.OrdinalIgnoreCase)))
                OpenExcel(path, extended, ref inner);
            else if (provider.Equals("SQLOLEDB", StringComparison.OrdinalIgnoreCase))
                OpenSqlServer(parts, ref inner);
            if (inner != null)
                return;

            // An unknown provider fails here with NotSupportedException, and so do the Excel and
            // SQLOLEDB providers when their files are not compiled in. System.Data.OleDb throws
            // InvalidOperationException when a provider is not registered.
            throw new NotSupportedException("OLE DB provider '" + provider + "'" + (extended != string.Empty ? " (" + extended + ")" : string.Empty) + " is not available in this build.");
        }

        // Each is there when its file (OleDbExcel.cs, OleDbSqlServer.cs) is compiled in, and sets
        // the opened connection.
        partial void OpenExcel(string path, string extended, ref DbConnection opened);

        partial void OpenSqlServer(DbConnectionStringBuilder parts, ref DbConnection opened);

        /// <summary>
        /// The restrictions are ignored, and every table in sqlite_master comes back with a null
        /// catalog and schema and type TABLE. System.Data.OleDb filters by the restrictions and
        /// also returns columns such as TABLE_GUID, DESCRIPTION, DATE_CREATED and DATE_MODIFIED.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema != OleDbSchemaGuid.Tables)
                throw new NotSupportedException("Only OleDbSchemaGuid.Tables is available.");

            var dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_CATALOG");
            dt.Columns.Add("TABLE_SCHEMA");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("TABLE_TYPE");
            using (var cmd = Inner.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        dt.Rows.Add(null, null, reader.GetString(0), "TABLE");
                }
            }
            return dt;
        }

        public void Close()
        {
            if (inner != null)
                inner.Close();
        }

        public void Dispose()
        {
            if (inner != null)
                inner.Dispose();
            inner = null;
        }
    }

    internal sealed class OleDbParameter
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

    /// <summary>
    /// OLE DB binds parameters by position to the "?" markers; the names are not used.
    /// </summary>
    internal sealed class OleDbParameterCollection : IEnumerable
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public int Count
        {
            get { return items.Count; }
        }

        public OleDbParameter this[int index]
        {
            get { return items[index]; }
        }

        public OleDbParameter Add(OleDbParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter(name, value));
        }

        public void AddRange(OleDbParameter[] parameters)
        {
            items.AddRange(parameters);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    internal sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// The provider's own command for this text and these parameters, in marker order.
        /// </summary>
        internal DbCommand CreateInner()
        {
            DbCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = CommandType == CommandType.TableDirect ? "SELECT * FROM [" + CommandText.Replace("]", "]]") + "]" : CommandText;
            foreach (OleDbParameter p in parameters)
            {
                DbParameter q = cmd.CreateParameter();
                // A null Value is sent as SQL NULL here. System.Data.OleDb treats a null Value as
                // not supplied, and the command then fails for want of a value.
                q.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(q);
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (DbCommand cmd = CreateInner())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (DbCommand cmd = CreateInner())
                return cmd.ExecuteScalar();
        }

        public void Dispose()
        {
        }
    }

    internal sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter()
        {
            AcceptChangesDuringFill = true;
        }

        public OleDbDataAdapter(OleDbCommand selectCommand) : this()
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection) : this(new OleDbCommand(selectCommandText, connection))
        {
        }

        public OleDbCommand SelectCommand { get; set; }
        public bool AcceptChangesDuringFill { get; set; }

        /// <summary>
        /// Adds the rows to the table and keeps the columns it already has, as DbDataAdapter does.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            using (DbCommand cmd = SelectCommand.CreateInner())
            using (DbDataAdapter adapter = CreateAdapter(cmd))
            {
                adapter.AcceptChangesDuringFill = AcceptChangesDuringFill;
                return adapter.Fill(dataTable);
            }
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (DbCommand cmd = SelectCommand.CreateInner())
            using (DbDataAdapter adapter = CreateAdapter(cmd))
            {
                adapter.AcceptChangesDuringFill = AcceptChangesDuringFill;
                return adapter.Fill(dataSet, srcTable);
            }
        }

        /// <summary>
        /// The data adapter of the provider behind the command's connection.
        /// </summary>
        private static DbDataAdapter CreateAdapter(DbCommand cmd)
        {
            DbDataAdapter adapter = DbProviderFactories.GetFactory(cmd.Connection).CreateDataAdapter();
            adapter.SelectCommand = cmd;
            return adapter;
        }

        public void Dispose()
        {
        }
    }
}
