// Stands in for System.Data.OleDb.OleDbConnection (the Jet/Access provider, which Mono does not
// implement). The Data Source of the Jet connection string is an SQLite file, opened through
// Mono.Data.Sqlite; the provider and the database password are not used.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        private string connectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        /// <summary>
        /// The file named by Data Source. Jet takes Windows paths; on Linux their backslashes are
        /// separators for the native library as MONO_IOMAP makes them for managed file calls.
        /// </summary>
        public override string DataSource
        {
            get
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object source;
                if (!builder.TryGetValue("Data Source", out source))
                    return "";
                string path = source.ToString();
                return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string ServerVersion
        {
            get { return Inner == null ? "" : Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner != null && Inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        /// <summary>
        /// Like Jet, a missing file is an error (SQLite would create an empty one) and a second
        /// Open of an open connection throws.
        /// </summary>
        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            var builder = new DbConnectionStringBuilder();
            builder["Data Source"] = DataSource;
            builder["FailIfMissing"] = "True";
            var inner = new SqliteConnection(builder.ConnectionString);
            inner.Open();
            Inner = inner;
        }

        public override void Close()
        {
            if (Inner == null)
                return;
            Inner.Dispose();
            Inner = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            throw new NotSupportedException();
        }
    }
}
