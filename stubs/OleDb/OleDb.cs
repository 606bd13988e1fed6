// Stand-in for System.Data.OleDb (the Jet/Access provider; Mono says "OleDb is not implemented").
// Hands every call on to Mono.Data.Sqlite on the file named by "Data Source=" in the connection string.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString = null) => ConnectionString = connectionString;

        public string ConnectionString { get; set; }

        public void Open()
        {
            sqlite = new SqliteConnection("Data Source=" + Regex.Match(ConnectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value);
            sqlite.Open();
        }

        public void Close() => sqlite.Close();

        // Jet's table list: TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE; restrictions[3] is the type ("TABLE").
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TABLE_CATALOG");
            dt.Columns.Add("TABLE_SCHEMA");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("TABLE_TYPE");
            SqliteCommand cmd = new SqliteCommand("select name from sqlite_master where upper(type) = ? and name not like 'sqlite_%' order by name", sqlite);
            cmd.Parameters.Add(new SqliteParameter { Value = restrictions[3] });
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    dt.Rows.Add(null, null, r.GetString(0), restrictions[3]);
                }
            }
            return dt;
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> values = new List<object>();

        // OleDb binds by position: the name is ignored, each value fills the next "?".
        public void AddWithValue(string name, object value) => values.Add(value);
    }

    public class OleDbCommand
    {
        readonly string sql;
        readonly OleDbConnection conn;

        // Jet's "select * into X from Y" is SQLite's "create table X as select * from Y".
        public OleDbCommand(string sql, OleDbConnection conn)
        {
            this.sql = Regex.Replace(sql, @"^\s*select\s+(.*?)\s+into\s+(\S+)\s+from\s", "create table $2 as select $1 from ", RegexOptions.IgnoreCase);
            this.conn = conn;
        }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        SqliteCommand make()
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn.sqlite);
            foreach (object v in Parameters.values)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = v });
            }
            return cmd;
        }

        public int ExecuteNonQuery() => make().ExecuteNonQuery();

        public OleDbDataReader ExecuteReader() => new OleDbDataReader(make().ExecuteReader());
    }

    public class OleDbDataReader
    {
        readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader) => this.reader = reader;

        public object this[int i] => reader[i];

        public bool Read() => reader.Read();

        public void Close() => reader.Close();
    }
}
