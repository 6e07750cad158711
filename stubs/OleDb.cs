// Stand-in for the OLE DB provider (System.Data.OleDb) that DB_OleDb uses to open the .mdb
// catalogue through the Jet 4.0 engine. Mono has no OLE DB and no Jet, so these classes hand the
// work on to SQLite through Mono.Data.Sqlite: here a .mdb file is an SQLite database, named by
// the "Data Source=" part of the connection string. Only the members DB_OleDb calls are here.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString = "";

        /// <summary>"Provider=...;Data Source=path" から Data Source だけを SQLite に渡す</summary>
        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                int index = value.IndexOf("Data Source=", StringComparison.OrdinalIgnoreCase);
                string path = index < 0 ? "" : value.Substring(index + "Data Source=".Length).Split(';')[0];
                Inner.ConnectionString = "Data Source=" + path + ";Version=3";
            }
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Close() { Inner.Close(); }
    }

    public sealed class OleDbParameter
    {
        internal readonly SqliteParameter Inner = new SqliteParameter();
        public string ParameterName { get { return Inner.ParameterName; } set { Inner.ParameterName = value; } }
        public string SourceColumn { get { return Inner.SourceColumn; } set { Inner.SourceColumn = value; } }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly SqliteCommand command;
        internal OleDbParameterCollection(SqliteCommand command) { this.command = command; }
        public OleDbParameter Add(OleDbParameter value)
        {
            command.Parameters.Add(value.Inner);
            return value;
        }
    }

    public sealed class OleDbCommand
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        private OleDbConnection connection;

        public OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; Inner.Connection = value == null ? null : value.Inner; }
        }
        public string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public OleDbParameterCollection Parameters { get { return new OleDbParameterCollection(Inner); } }
    }

    public sealed class OleDbDataAdapter
    {
        internal readonly SqliteDataAdapter Inner;
        private OleDbCommand selectCommand;
        private OleDbCommand deleteCommand;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            Inner = new SqliteDataAdapter(selectCommandText, selectConnection.Inner);
        }

        public OleDbCommand SelectCommand
        {
            get { return selectCommand; }
            set { selectCommand = value; Inner.SelectCommand = value.Inner; }
        }
        public OleDbCommand DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = value; Inner.DeleteCommand = value.Inner; }
        }

        public int Fill(DataSet dataSet, string srcTable) { return Inner.Fill(dataSet, srcTable); }
        public int Update(DataTable dataTable) { return Inner.Update(dataTable); }
    }

    /// <summary>アダプタに INSERT と UPDATE のコマンドを SELECT から作らせる</summary>
    public sealed class OleDbCommandBuilder
    {
        private readonly SqliteCommandBuilder inner;
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { inner = new SqliteCommandBuilder(adapter.Inner); }
    }
}
