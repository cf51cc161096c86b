// Stand-in for System.Data.OleDb.OleDbDataReader: reads the rows of a SQLite query.
namespace Stubs.OleDb {
    using System;
    using Mono.Data.Sqlite;

    public sealed class OleDbDataReader : IDisposable {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader) {
            this.reader = reader;
        }

        public int FieldCount {
            get { return reader.FieldCount; }
        }

        /// <summary>The value typed by the column's declared type; NULL is DBNull.Value.</summary>
        public object this[int ordinal] {
            get { return reader[ordinal]; }
        }

        public bool Read() {
            return reader.Read();
        }

        public string GetName(int ordinal) {
            return reader.GetName(ordinal);
        }

        public void Dispose() {
            reader.Dispose();
        }
    }
}
