// Stands in for the Jet OLE DB provider of System.Data.OleDb, which Mono does not implement. Master Data Import
// (TrnImportMaster, BelveDor.T_IsDatabaseObjectExistConn) reads an older version's .mdb, SQLite here as is the
// program's own data file: the connection opens the "Data Source" of the Jet connection string (a missing file
// is an error) and every statement passes through JetEngine.J_Translate, its ? parameters bound in order. Only
// the members the callers use do work; the rest that IDbConnection and IDbCommand require throw. Declared in
// source, these types win (CS0436).
using System.Data.Common;
using Jet;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDbConnection
    {
        private SqliteConnection J_sConnection;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return J_sConnection == null ? ConnectionState.Closed : J_sConnection.State; }
        }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
            csb.DataSource = Convert.ToString(builder["Data Source"]);
            csb.FailIfMissing = true;
            JetEngine.J_Register();
            J_sConnection = new SqliteConnection(csb.ConnectionString);
            J_sConnection.Open();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(J_sConnection.CreateCommand());
        }

        public void Close()
        {
            if (J_sConnection != null)
                J_sConnection.Close();
        }

        public void Dispose()
        {
            if (J_sConnection != null)
                J_sConnection.Dispose();
        }

        IDbCommand IDbConnection.CreateCommand() { return CreateCommand(); }
        int IDbConnection.ConnectionTimeout { get { throw new NotSupportedException(); } }
        string IDbConnection.Database { get { throw new NotSupportedException(); } }
        IDbTransaction IDbConnection.BeginTransaction() { throw new NotSupportedException(); }
        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) { throw new NotSupportedException(); }
        void IDbConnection.ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
    }

    public class OleDbCommand : IDbCommand
    {
        private SqliteCommand J_sCommand;

        internal OleDbCommand(SqliteCommand command)
        {
            J_sCommand = command;
        }

        public string CommandText
        {
            get { return J_sCommand.CommandText; }
            set { J_sCommand.CommandText = JetEngine.J_Translate(value); }
        }

        public int CommandTimeout
        {
            get { return J_sCommand.CommandTimeout; }
            set { J_sCommand.CommandTimeout = value; }
        }

        public int ExecuteNonQuery()
        {
            return J_sCommand.ExecuteNonQuery();
        }

        public IDataReader ExecuteReader()
        {
            return J_sCommand.ExecuteReader();
        }

        public object ExecuteScalar()
        {
            return J_sCommand.ExecuteScalar();
        }

        public void Dispose()
        {
            J_sCommand.Dispose();
        }

        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) { throw new NotSupportedException(); }
        CommandType IDbCommand.CommandType { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        IDbConnection IDbCommand.Connection { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        IDataParameterCollection IDbCommand.Parameters { get { return J_sCommand.Parameters; } }
        IDbTransaction IDbCommand.Transaction { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        UpdateRowSource IDbCommand.UpdatedRowSource { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        void IDbCommand.Cancel() { throw new NotSupportedException(); }
        IDbDataParameter IDbCommand.CreateParameter() { return J_sCommand.CreateParameter(); }
        void IDbCommand.Prepare() { throw new NotSupportedException(); }
    }
}
