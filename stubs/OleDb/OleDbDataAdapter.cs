// Stand-in for System.Data.OleDb.OleDbDataAdapter: fills a DataTable from a select command.
namespace Stubs.OleDb {
    using System.Data;
    using Mono.Data.Sqlite;

    public sealed class OleDbDataAdapter {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand) {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable) {
            // Unlike OleDbDataAdapter, which opens a closed connection for the fill, this needs it
            // already open.
            using (SqliteCommand command = selectCommand.ToSqlite()) {
                return new SqliteDataAdapter(command).Fill(dataTable);
            }
        }
    }
}
