// Stand-in for System.Data.OleDb (OleDbConnection, OleDbCommand, OleDbDataAdapter), which Mono does not
// implement: only the members 008's scanfind calls, handing on to System.Data.SqlClient (the OLE DB
// Provider= keyword dropped from the connection string). Compiled into 008's project, where it takes
// precedence over the framework's types (warning CS0436, silenced there).
using System.Data.Common;
using System.Data.SqlClient;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqlConnection sql = new SqlConnection();

        public string ConnectionString
        {
            set
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = value };
                builder.Remove("Provider");
                sql.ConnectionString = builder.ConnectionString;
            }
        }

        public ConnectionState State => sql.State;
        public void Open() => sql.Open();
        public void Close() => sql.Close();
    }

    public class OleDbCommand
    {
        internal readonly SqlCommand sql = new SqlCommand();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { set => sql.CommandText = value; }
        public OleDbConnection Connection { set => sql.Connection = value.sql; }
        public object ExecuteScalar() => sql.ExecuteScalar();
    }

    public class OleDbDataAdapter
    {
        readonly SqlDataAdapter sql = new SqlDataAdapter();

        public OleDbCommand SelectCommand { set => sql.SelectCommand = value.sql; }
        public DataTable FillSchema(DataTable dataTable, SchemaType schemaType) => sql.FillSchema(dataTable, schemaType);
        public int Fill(DataTable dataTable) => sql.Fill(dataTable);
    }
}
