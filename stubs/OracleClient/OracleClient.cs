// Stand-in for System.Data.OracleClient, which needs Oracle's client library and an Oracle server,
// neither of which can be had here. It keeps the members PricPayAdj calls and hands the work on to
// Npgsql, with PostgreSQL in place of the Oracle server. Where the code relies on what Oracle's
// client does, it does the same: it reads the "Data Source=host:port/database;User Id=...;Password=..."
// string, names result columns in upper case, takes the literal '' as NULL and raises OracleException.
using System.Data.Common;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OracleClient
{
    /// <summary>
    /// Only four of System.Data.OracleClient's OracleType values exist here, and any value other
    /// than DateTime, Double and Int32 becomes PostgreSQL text.
    /// </summary>
    public enum OracleType { Char, DateTime, Double, Int32 }

    public sealed class OracleException : Exception
    {
        internal OracleException(NpgsqlException inner) : base(inner.Message, inner) { }
    }

    public sealed class OracleConnection : IDisposable
    {
        internal NpgsqlConnection Inner = new NpgsqlConnection();
        string oracleString;

        public OracleConnection() { }
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>Oracle's "Data Source=host:port/service" form becomes Npgsql's host, port and database.</summary>
        public string ConnectionString
        {
            get { return oracleString; }
            set
            {
                oracleString = value;
                var given = new DbConnectionStringBuilder { ConnectionString = value };
                var pg = new NpgsqlConnectionStringBuilder();
                string source = Convert.ToString(given["Data Source"]);
                int slash = source.IndexOf('/');
                string hostPort = slash < 0 ? source : source.Substring(0, slash);
                int colon = hostPort.IndexOf(':');
                pg.Host = colon < 0 ? hostPort : hostPort.Substring(0, colon);
                if (colon >= 0) pg.Port = int.Parse(hostPort.Substring(colon + 1));
                if (slash >= 0) pg.Database = source.Substring(slash + 1);
                pg.Username = Convert.ToString(given["User Id"]);
                pg.Password = Convert.ToString(given["Password"]);
                Inner.ConnectionString = pg.ConnectionString;
            }
        }

        public void Open() { OracleCommand.Guard(() => { Inner.Open(); return 0; }); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
        public OracleCommand CreateCommand() { return new OracleCommand { Connection = this }; }
    }

    public sealed class OracleParameter
    {
        internal NpgsqlParameter Inner = new NpgsqlParameter();

        public OracleParameter(string name, object value) { Inner.ParameterName = name; Value = value; }
        /// <summary>
        /// This constructor is internal here, whereas the real OracleParameter(string, OracleType)
        /// is public; code outside this stub reaches it only through Parameters.Add(name, type).
        /// </summary>
        internal OracleParameter(string name, OracleType type)
        {
            Inner.ParameterName = name;
            Inner.NpgsqlDbType = type == OracleType.DateTime ? NpgsqlDbType.Timestamp
                : type == OracleType.Double ? NpgsqlDbType.Double
                : type == OracleType.Int32 ? NpgsqlDbType.Integer : NpgsqlDbType.Text;
        }

        public object Value
        {
            get { return Inner.Value; }
            set { Inner.Value = value ?? DBNull.Value; }
        }
    }

    public sealed class OracleParameterCollection
    {
        internal readonly Collections.Generic.List<OracleParameter> Items = new Collections.Generic.List<OracleParameter>();

        public OracleParameter Add(OracleParameter parameter) { Items.Add(parameter); return parameter; }
        public OracleParameter Add(string name, OracleType type) { return Add(new OracleParameter(name, type)); }
        public OracleParameter AddWithValue(string name, object value) { return Add(new OracleParameter(name, value)); }
    }

    public sealed class OracleCommand
    {
        public string CommandText { get; set; }
        public OracleConnection Connection { get; set; }
        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        /// <summary>
        /// ExecuteReader is the only way to run a command in this stub; the real OracleCommand also
        /// has ExecuteNonQuery and ExecuteScalar.
        /// </summary>
        public OracleDataReader ExecuteReader()
        {
            return Guard(() => new OracleDataReader(ToNpgsql().ExecuteReader()));
        }

        internal NpgsqlCommand ToNpgsql()
        {
            var cmd = new NpgsqlCommand(EmptyLiteralsAsNull(CommandText), Connection.Inner);
            foreach (OracleParameter p in Parameters.Items)
                cmd.Parameters.Add(p.Inner.Clone());
            return cmd;
        }

        /// <summary>Oracle reads the string literal '' as NULL; PostgreSQL would take it as an empty string.</summary>
        static string EmptyLiteralsAsNull(string sql)
        {
            var result = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] != '\'')
                {
                    result.Append(sql[i]);
                    continue;
                }
                int end = i + 1;
                while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
                    end += sql[end] == '\'' ? 2 : 1;
                result.Append(end == i + 1 ? "NULL" : sql.Substring(i, Math.Min(end + 1, sql.Length) - i));
                i = end;
            }
            return result.ToString();
        }

        internal static T Guard<T>(Func<T> work)
        {
            try { return work(); }
            catch (NpgsqlException e) { throw new OracleException(e); }
        }
    }

    public sealed class OracleDataReader : IDisposable
    {
        readonly NpgsqlDataReader inner;
        internal OracleDataReader(NpgsqlDataReader inner) { this.inner = inner; }

        public bool HasRows { get { return inner.HasRows; } }
        public object this[string name] { get { return inner[name]; } }
        public bool Read() { return OracleCommand.Guard(() => inner.Read()); }
        public string GetString(int i) { return inner.GetString(i); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }

    public sealed class OracleDataAdapter
    {
        public OracleCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet) { return Fill(dataSet, "Table"); }

        /// <summary>Fills the table, then names its columns in upper case as Oracle does for unquoted names.</summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            int rows = OracleCommand.Guard(() => new NpgsqlDataAdapter(SelectCommand.ToNpgsql()).Fill(dataSet, srcTable));
            foreach (DataColumn column in dataSet.Tables[srcTable].Columns)
                column.ColumnName = column.ColumnName.ToUpperInvariant();
            return rows;
        }
    }
}
