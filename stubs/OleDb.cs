// Stand-in for the OLE DB provider (Jet has no Linux build and Mono's System.Data.OleDb is not implemented):
// the members the site calls, handed on to SQLite through Mono.Data.Sqlite. The Jet connection string's
// Data Source names the SQLite file; "?" parameters bind by position; two Access forms are rewritten.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        VarChar = 200
    }

    public class OleDbConnection : DbConnection
    {
        internal SqliteConnection Inner;
        // The commands run on this connection: SQLite keeps its file open while their statements live.
        internal readonly ArrayList Commands = new ArrayList();

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }
        public override string Database { get { return ""; } }
        public override string DataSource
        {
            get { return (string)new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"]; }
        }
        public override string ServerVersion { get { return "SQLite " + SqliteConnection.SQLiteVersion; } }
        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void Open()
        {
            if (!File.Exists(DataSource))
                throw new FileNotFoundException("Could not find file '" + DataSource + "'.", DataSource);
            Inner = new SqliteConnection("Data Source=" + DataSource);
            Inner.Open();
        }

        public override void Close()
        {
            // Unlike the real OleDbConnection.Close, this also disposes every command that ran on
            // the connection.
            foreach (SqliteCommand command in Commands)
                command.Dispose();
            Commands.Clear();
            if (Inner != null)
                Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand("", this);
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly SqliteParameterCollection Inner;

        internal OleDbParameterCollection(SqliteParameterCollection inner)
        {
            Inner = inner;
        }

        // Jet binds by position: the name is ignored
        public DbParameter AddWithValue(string parameterName, object value)
        {
            SqliteParameter p = new SqliteParameter();
            p.Value = value;
            Inner.Add(p);
            return p;
        }

        public DbParameter Add(string parameterName, OleDbType oleDbType, int size)
        {
            // The type and size are ignored and the value is left null, where the real collection
            // creates a parameter of that type and size.
            return AddWithValue(parameterName, null);
        }
    }

    public class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private OleDbConnection connection;
        private readonly OleDbParameterCollection parameters;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
            parameters = new OleDbParameterCollection(inner.Parameters);
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        private SqliteCommand Prepared()
        {
            // The real command sends its text unchanged; here "select top 8 * from product order
            // by id desc" becomes "select * from product order by id desc limit 8", and only a top
            // right after the leading select is rewritten.
            string sql = Regex.Replace(CommandText, @"^\s*delete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (top.Success)
                sql = "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value;
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            inner.Connection = connection.Inner;
            if (!connection.Commands.Contains(inner))
                connection.Commands.Add(inner);
            inner.CommandText = sql;
            return inner;
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Prepared().ExecuteReader(behavior));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Prepared().ExecuteReader(behavior);
        }

        public override int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        /// <summary>
        /// Does nothing, unlike the real command, which prepares the statement on the provider.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            // Returns a SqliteParameter where the real command returns an OleDbParameter.
            return new SqliteParameter();
        }
    }

    public class OleDbDataReader : IEnumerable
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public object this[string name] { get { return inner[name]; } }

        public bool Read()
        {
            return inner.Read();
        }

        public void Close()
        {
            inner.Close();
        }

        public IEnumerator GetEnumerator()
        {
            return inner.GetEnumerator();
        }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }
    }
}
