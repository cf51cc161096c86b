/*
 * Wraps database access for the application through a Jet OLE DB connection string that points at
 * one .mdb file. Most helpers open their own connection from that string, bind object parameters
 * in order, run the SQL and log failures through SysLog. The static constructor points the string
 * at dbConfig.mdb under the application path, and SwitchTo rebinds it to another file until the
 * returned handle is disposed, which affects every caller. Results come back as a DataTable, a
 * scalar value or a list of DatabaseRow, a case-insensitive map from column name to value for each
 * row. Most helpers rethrow after logging, while GetDataTable returns null instead.
 */
namespace DorbeVex.Common {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Stubs.OleDb;
    using System.Text;
    using System.IO;

    public static class DBManager {
        /// <summary>
        /// Runs once before the first use of any member, so connectionString is set before
        /// GetNewConnection can read it; the file is dbConfig.mdb under
        /// Services.SOSApplicationPath.
        /// </summary>
        static DBManager() {
            SetDb(Path.Combine(Services.SOSApplicationPath, dbConfigFileName));
        }

        /// <summary>
        /// Returns new connection instance
        /// </summary>
        public static OleDbConnection GetNewConnection() {
            // Reads connectionString at call time, so a connection made inside a SwitchTo scope
            // targets the switched file; it comes back unopened, and the caller owns opening and
            // disposing it.
            return new OleDbConnection(connectionString);
        }

        public static OleDbConnection GetNewProtectDbConnection() {
            // Builds its own string on each call with the same Jet settings as SetDb, but Data
            // Source is db_tbl_Protect.mdb under the application path, so SwitchTo never changes
            // it; {0} fills the empty-valued properties and {1} the data source.
            var connString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;
						User ID=Admin;
						Data Source={1};
						Mode=Share Deny None;
						Extended Properties={0};
						Jet OLEDB:System database={0};
						Jet OLEDB:Registry Path={0};
						Jet OLEDB:Engine Type=5;
						Jet OLEDB:Database Locking Mode=1;
						Jet OLEDB:Global Partial Bulk Ops=2;
						Jet OLEDB:Global Bulk Transactions=1;
						Jet OLEDB:Create System Database=False;
						Jet OLEDB:Encrypt Database=False;
						Jet OLEDB:Don't Copy Locale on Compact=False;
						Jet OLEDB:Compact Without Replica Repair=False;
						Jet OLEDB:SFP=False",
                                            String.Empty,
                                            Path.Combine(Services.SOSApplicationPath, dbProtectFileName));
            return new OleDbConnection(connString);
        }

        /// <summary>
        /// Executes specified SQL and returns <see cref="System.Data.DataTable"/> object
        /// </summary>
        /// <param name="sqlText">SQL text to execute</param>
        /// <param name="parameters">SQL text parameters</param>
        public static DataTable GetDataTable(string sqlText, params object[] parameters) {
            // Declared outside try so finally can see it; it stays null if creating the connection
            // failed, and then there is nothing to close.
            OleDbConnection connection = null;
            try {
                connection = GetNewConnection();
                var command = new OleDbCommand(sqlText, connection);
                foreach (OleDbParameter parameter in CreateParameters(parameters)) {
                    command.Parameters.Add(parameter);
                }
                var adapter = new OleDbDataAdapter(command);
                var dataTable = new DataTable();
                connection.Open();
                adapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception exception) {
                // Any failure, from opening through filling, is logged and becomes a null return
                // rather than an exception, so callers must check for null; a query with no rows
                // gives an empty table instead.
                SysLog.Error(exception, "While executing SQL [{0}] with parameters [{1}]",
                             sqlText, GetParameters(parameters));
                return null;
            }
            finally {
                // Only an open connection is closed here; one that never opened is left alone.
                if (connection != null && connection.State == ConnectionState.Open) {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Executes specified sql
        /// </summary>
        public static int ExecuteNonQuery(string sql) {
            // The null binds to the params array itself, so the string overload runs with no
            // parameters rather than with one null parameter.
            return ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// Runs on a command the caller has already wired to a connection. A null array keeps the
        /// command's existing parameters, while any non-null array, even an empty one, clears them
        /// and binds the new values in order.
        /// </summary>
        public static int ExecuteNonQuery(IDbCommand command, params object[] parameters) {
            if (command == null) {
                throw new ArgumentNullException("command");
            }
            int result;
            try {
                if (parameters != null) {
                    command.Parameters.Clear();
                    foreach (IDbDataParameter parameter in CreateParameters(parameters)) {
                        command.Parameters.Add(parameter);
                    }
                }
                result = command.ExecuteNonQuery();
            }
            catch (Exception exception) {
                SysLog.Error(exception,
                             "SQL:{0}[{1}]{0} Parameters:{0}[{2}]",
                             Environment.NewLine, command.CommandText,
                             GetParameters(parameters));
                // A bare throw rethrows the original exception with its stack after logging.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Executes specified sql (with parameters)
        /// </summary>
        public static int ExecuteNonQuery(string sql, params object[] parameters) {
            try {
                // Each call opens and disposes its own connection, so statements sent through this
                // overload do not share a connection.
                using (OleDbConnection connection = GetNewConnection()) {
                    OleDbCommand command = connection.CreateCommand();
                    command.CommandText = sql;
                    if (parameters != null) {
                        command.Parameters.AddRange(CreateParameters(parameters));
                    }
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception exception) {
                SysLog.Error(exception, "SQL:{0}[{1}]{0} Parameters:{0}[{2}]", Environment.NewLine, sql,
                             GetParameters(parameters));
                throw;
            }
        }

        /// <summary>
        /// The connection must already be open. Failures are logged and rethrown.
        /// </summary>
        public static int ExecuteOpenNonQuery(OleDbCommand command, OleDbConnection connection, OleDbParameter[] oleParameters) {
            int result;
            try {
                command.Connection = connection;
                command.Parameters.Clear();
                foreach (OleDbParameter parameter in CopyParameters(oleParameters)) {
                    command.Parameters.Add(parameter);
                }
                result = command.ExecuteNonQuery();
            }
            catch (Exception exception) {
                SysLog.Error(exception, "While executing SQL [{0}] with parameters [{1}]",
                             command.CommandText, GetParameters(oleParameters));
                throw;
            }
            return result;
        }

        /// <summary>
        /// Executes specified query and returns query result structure
        /// </summary>
        public static List<DatabaseRow> ExecuteQuery(string sql) {
            // Reaches the private overload with parameters null, so nothing is bound.
            return ExecuteQuery(sql, false, null);
        }

        /// <summary>
        /// Executes specified parametrized query and returns query result structure
        /// </summary>
        public static List<DatabaseRow> ExecuteQuery(string sql, params object[] parameters) {
            return ExecuteQuery(sql, false, parameters);
        }

        /// <summary>
        /// Shared worker for ExecuteQuery, ExecuteOne and ExecuteOneByKey; topOne stops after the
        /// first row, and a query with no rows yields an empty list, never null.
        /// </summary>
        private static List<DatabaseRow> ExecuteQuery(string sql,
                                                      bool topOne,
                                                      params object[] parameters) {
            List<DatabaseRow> result = new List<DatabaseRow>();
            try {
                using (OleDbConnection connection = GetNewConnection()) {
                    OleDbCommand command = connection.CreateCommand();
                    command.CommandText = sql;
                    if (parameters != null) {
                        command.Parameters.AddRange(CreateParameters(parameters));
                    }
                    connection.Open();
                    using (OleDbDataReader reader = command.ExecuteReader()) {
                        if (reader != null)
                            while (reader.Read()) {
                                // Lookups on the row ignore case, so two result columns whose
                                // names are equal ignoring case make Add throw an
                                // ArgumentException, which is logged and rethrown below.
                                var fields =
                                    new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

                                for (int i = 0; i < reader.FieldCount; i++) {
                                    var value = reader[i];
                                    var name = reader.GetName(i);
                                    fields.Add(name, value);
                                }

                                result.Add(new DatabaseRow(fields));

                                if (topOne) {
                                    break;
                                }
                            }
                    }
                }
            }
            catch (Exception exception) {
                SysLog.Error(exception, "SQL:{0}[{1}]{0} Parameters:{0}[{2}]",
                             Environment.NewLine, sql, GetParameters(parameters));
                throw;
            }
            return result;
        }

        public static DatabaseRow ExecuteOne(string sql, params object[] parameters) {
            var result = ExecuteQuery(sql, true, parameters);
            // Returns null when the query gave no row; rows after the first are never read.
            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// table and pkName go into the SQL text verbatim; only pkValue is bound as a parameter.
        /// Named apart from ExecuteOne(sql, parameters), which a query with two parameters, the
        /// first a string, would otherwise never reach.
        /// </summary>
        public static DatabaseRow ExecuteOneByKey(string table, string pkName, object pkValue) {
            // Example: ("Users", "id", 5) runs SELECT * FROM Users WHERE id = ? with 5 bound as
            // the only parameter.
            string sql = string.Format(@"SELECT * FROM {0} WHERE {1} = ?", table, pkName);
            var result = ExecuteQuery(sql, true, pkValue);
            return result.Count > 0 ? result[0] : null;
        }

        /// <summary>
        /// Counts the rows whose tUsername equals accountLogin; table is formatted into the SQL
        /// text, while the login is bound as a parameter.
        /// </summary>
        public static int GetRowCount(string table, string accountLogin) {
            return ExecuteScalar<int>(
                string.Format(@"SELECT COUNT(*) FROM {0} WHERE tUsername = ?", table),
                accountLogin);
        }

        public static int GetRowCount(string table) {
            // Goes through ExecuteScalar<int>, so a count value that does not unbox to int is
            // logged and reported as 0.
            return ExecuteScalar<int>(string.Format(@"SELECT COUNT(*) FROM {0}", table));
        }

        /// <summary>
        /// Executes specified parametrized query and returns the first column of the first row in the result
        /// set returned by the query. All other columns and rows are ignored.
        /// </summary>
        /// <typeparam name="T">the value of the first column of the first row in the result
        /// set returned by the query passed as first parameter</typeparam>
        /// <param name="sql">Parameterized query to be executed as Scalar query</param>
        /// <param name="parameters">The parameters to use for executing the first parameter</param>
        /// <returns>first column of the first row in the result set returned by the query</returns>
        public static T ExecuteScalar<T>(string sql) {
            // Passes null as the whole params array, so no parameters are bound.
            return ExecuteScalar<T>(sql, null);
        }

        /// <summary>
        /// Only the cast is guarded: errors opening the connection or running the query propagate
        /// unlogged, while a failed cast is logged and default(T) is returned.
        /// </summary>
        public static T ExecuteScalar<T>(string sql, params object[] parameters) {
            T result = default(T);
            using (OleDbConnection connection = GetNewConnection()) {
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                if (parameters != null) {
                    command.Parameters.AddRange(CreateParameters(parameters));
                }

                connection.Open();
                var scalar = command.ExecuteScalar();
                try {
                    // This unboxes rather than converts: a boxed Int32 read as T = long fails, and
                    // so does null or DBNull for a value type; each case yields default(T), for
                    // example 0.
                    result = (T)scalar;
                }
                catch (Exception exception) {
                    SysLog.Error(exception,
                                 "While converting [{0}] to type [{1}]",
                                 scalar, typeof(T).Name);
                }
                return result;
            }
        }

        /// <summary>
        /// Use in a using block: the constructor swaps the static connection string to
        /// databaseFileName at once, and Dispose restores the file that was current when SwitchTo
        /// was called. The name is used as the data source as given, not joined to the application
        /// path. Because the state is static, new connections on every thread follow the switch,
        /// and nested switches unwind correctly only when disposed in reverse order.
        /// </summary>
        public static IDisposable SwitchTo(string databaseFileName) {
            return new Switch(databaseFileName, databaseName);
        }

        /// <summary>
        /// Formats each value as TypeName = value; for example (5, "abc") gives "Int32 = 5; String
        /// = abc; ". A null array gives an empty string, but a null element throws on GetType.
        /// </summary>
        private static string GetParameters(object[] parameters) {
            if (parameters == null) {
                return string.Empty;
            }
            var result = new StringBuilder();
            foreach (var parameter in parameters) {
                result.AppendFormat("{0} = {1}; ", parameter.GetType().Name, parameter);
            }
            return result.ToString();
        }

        /// <summary>
        /// Log format for prebuilt parameters: the direction is shown only when it is not Input,
        /// then the OleDbType, the value's runtime type and the value, with the value omitted for
        /// DBNull. For example, an Input VarChar holding "abc" gives "VarChar = System.String abc;
        /// ", and a null Value throws on GetType.
        /// </summary>
        private static string GetParameters(OleDbParameter[] parameters) {
            var result = new StringBuilder();
            foreach (var p in parameters) {
                if (p.Direction != ParameterDirection.Input) {
                    result.Append(p.Direction);
                    result.Append(" ");
                }
                result.Append(p.OleDbType);
                result.Append(" = ");
                result.Append(p.Value.GetType());
                if (p.Value.GetType() != typeof(DBNull)) {
                    result.Append(" ");
					result.Append(p.Value);
                }
                result.Append("; ");
            }
            return result.ToString();
        }

        /// <summary>
        /// The i-th value becomes the i-th parameter, named "param" + i; each element must be
        /// non-null, because GetType is called on it.
        /// </summary>
        private static OleDbParameter[] CreateParameters(object[] parameters) {
            OleDbParameter[] result = new OleDbParameter[parameters.Length];
            int i = 0;
            foreach (object parameter in parameters) {
                var param = new OleDbParameter("param" + i, parameter);
                // DateTime and long get explicit types, while every other value keeps the type the
                // two-argument constructor gives it.
                if (parameter.GetType() == typeof(DateTime)) {
                    param.OleDbType = OleDbType.Date;
                }
                if (parameter.GetType() == typeof(long)) {
                    param.DbType = DbType.Int64;
                    param.OleDbType = OleDbType.BigInt;
                }
                result[i] = param;
                i++;
            }
            return result;
        }

        /// <summary>
        /// Builds new parameter objects that carry every setting and the value of the originals, so
        /// the caller's own objects are never added to a command's collection.
        /// </summary>
        private static OleDbParameter[] CopyParameters(OleDbParameter[] oleParameters) {
            OleDbParameter[] newOleParameters = new OleDbParameter[oleParameters.Length];
            for (int i = 0; i < oleParameters.Length; i++) {
                OleDbParameter oleParam = oleParameters[i];
                OleDbParameter newOleParam = new OleDbParameter(oleParam.ParameterName,
                                                                oleParam.OleDbType,
                                                                oleParam.Size,
                                                                oleParam.Direction,
                                                                oleParam.IsNullable,
                                                                oleParam.Precision,
                                                                oleParam.Scale,
                                                                oleParam.SourceColumn,
                                                                oleParam.SourceVersion,
                                                                oleParam.Value);
                newOleParameters[i] = newOleParam;
            }
            return newOleParameters;
        }

        public const string dbConfigFileName = "dbConfig.mdb";
        public const string dbProtectFileName = "db_tbl_Protect.mdb";
        /// <summary>
        /// Shared static state: databaseName is the current file and connectionString is derived
        /// from it; only SetDb writes them, and SwitchTo reads databaseName so it can restore it
        /// later.
        /// </summary>
        private static string databaseName, connectionString;

        /// <summary>
        /// Keeps both fields in step and is called by the static constructor and by Switch on entry
        /// and on dispose; the {0} placeholders get an empty string, and {1}, the Data Source, gets
        /// the path as given.
        /// </summary>
        private static void SetDb(string db) {
            Guard.AgainstNullOrEmpty(db, "db");
            databaseName = db;
            connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;
User ID=Admin;
Data Source={1};
Mode=Share Deny None;
Extended Properties={0};
Jet OLEDB:System database={0};
Jet OLEDB:Registry Path={0};
Jet OLEDB:Engine Type=5;
Jet OLEDB:Database Locking Mode=1;
Jet OLEDB:Global Partial Bulk Ops=2;
Jet OLEDB:Global Bulk Transactions=1;
Jet OLEDB:Create System Database=False;
Jet OLEDB:Encrypt Database=False;
Jet OLEDB:Don't Copy Locale on Compact=False;
Jet OLEDB:Compact Without Replica Repair=False;
Jet OLEDB:SFP=False",
String.Empty,
databaseName);
        }

        private class Switch : IDisposable {
            private readonly string previousDatabase;

            /// <summary>
            /// The switch happens at construction; previousDatabase is the value SwitchTo read from
            /// databaseName just before.
            /// </summary>
            public Switch(string toDatabase, string previousDatabase) {
                Guard.AgainstNullOrEmpty(toDatabase, "toDatabase");
                Guard.AgainstNullOrEmpty(previousDatabase, "previousDatabase");

                SetDb(toDatabase);
                this.previousDatabase = previousDatabase;
            }

            /// <summary>
            /// Restores the earlier file; calling Dispose again only sets it again.
            /// </summary>
            public void Dispose() {
                SetDb(previousDatabase);
            }
        }
    }

    /// <summary>
    /// One result row keyed by column name; it keeps the dictionary it is given, so lookups follow
    /// that dictionary's comparer, which ignores case for rows built by ExecuteQuery.
    /// </summary>
    public class DatabaseRow {
        private readonly Dictionary<string, object> fields;

        public DatabaseRow(Dictionary<string, object> fields) {
            this.fields = fields;
        }

        public object this[string field] {
            // An unknown column name throws KeyNotFoundException instead of returning null.
            get { return fields[field]; }
        }
    }
}
