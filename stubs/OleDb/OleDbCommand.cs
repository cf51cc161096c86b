// Stand-in for System.Data.OleDb.OleDbCommand: runs the SQL on the connection's SQLite file, the
// parameters bound to the ? markers by position as Jet does (their names are not matched).
namespace Stubs.OleDb {
    using System;
    using System.Data;
    using Mono.Data.Sqlite;

    public sealed class OleDbCommand : IDbCommand {
        public OleDbCommand() {
        }

        public OleDbCommand(string cmdText) {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection) {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery() {
            using (SqliteCommand command = ToSqlite()) {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar() {
            using (SqliteCommand command = ToSqlite()) {
                return command.ExecuteScalar();
            }
        }

        public OleDbDataReader ExecuteReader() {
            return new OleDbDataReader(ToSqlite().ExecuteReader());
        }

        /// <summary>Like OleDb, needs an open connection; unnamed SQLite parameters bind in order.</summary>
        internal SqliteCommand ToSqlite() {
            if (Connection == null || Connection.State != ConnectionState.Open) {
                throw new InvalidOperationException("The command needs an open connection.");
            }
            var command = new SqliteCommand(CommandText, Connection.Inner);
            foreach (OleDbParameter parameter in Parameters) {
                // Only each parameter's value is passed on; unlike OleDb, its type, size and
                // direction are dropped, and nothing is copied back into output parameters after
                // the command runs.
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            }
            return command;
        }

        /// <summary>
        /// Does nothing, unlike OleDbCommand.Dispose in System.Data.OleDb.
        /// </summary>
        public void Dispose() {
        }

        // The rest of IDbCommand: no caller uses it.
        IDbConnection IDbCommand.Connection { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        /// <summary>
        /// In System.Data.OleDb these members work; here each one throws NotSupportedException.
        /// </summary>
        IDbTransaction IDbCommand.Transaction { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        int IDbCommand.CommandTimeout { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        CommandType IDbCommand.CommandType { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        UpdateRowSource IDbCommand.UpdatedRowSource { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        IDataParameterCollection IDbCommand.Parameters { get { return Parameters; } }
        void IDbCommand.Prepare() { throw new NotSupportedException(); }
        void IDbCommand.Cancel() { throw new NotSupportedException(); }
        IDbDataParameter IDbCommand.CreateParameter() { throw new NotSupportedException(); }
        IDataReader IDbCommand.ExecuteReader() { throw new NotSupportedException(); }
        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) { throw new NotSupportedException(); }
    }
}
