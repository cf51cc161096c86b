// Stand-in for System.Data.OleDb.OleDbConnection (Jet 4.0): opens the SQLite file named by Data Source.
namespace Stubs.OleDb {
    using System;
    using System.Data;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public sealed class OleDbConnection : IDisposable {
        internal readonly SqliteConnection Inner;

        static OleDbConnection() {
            SqliteFunction.RegisterFunction(typeof(JetLike));
        }

        /// <summary>
        /// Takes the file from the Jet connection string's Data Source; like Jet, a missing file
        /// fails on Open instead of being created.
        /// </summary>
        public OleDbConnection(string connectionString) {
            string file = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            Inner = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public ConnectionState State {
            get { return Inner.State; }
        }

        public void Open() {
            Inner.Open();
        }

        public void Close() {
            Inner.Close();
        }

        public OleDbCommand CreateCommand() {
            return new OleDbCommand(null, this);
        }

        public void Dispose() {
            Inner.Dispose();
        }
    }
}
