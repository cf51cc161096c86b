/*
 * Runs DBManager against a temporary copy of the shipped dbConfig.mdb. The constructor copies the
 * file and points DBManager at it through SwitchTo; Dispose disposes the handle that call returned
 * and then deletes the copy. xUnit creates a new instance for each test, so every test starts on
 * an unmodified copy. The tests cover positional "?" parameters, the column types read back,
 * statements the application runs, and LIKE matching of escaped text.
 */
namespace Tests {
    using System;
    using System.Data;
    using System.IO;
    using DorbeVex.Common;
    using Xunit;

    /// <summary>DBManager on the OleDb stand-in, over a copy of the dbConfig.mdb built from dbConfig.sql.</summary>
    public class DBManagerTests : IDisposable {
        private readonly string file = Path.GetTempFileName();
        private readonly IDisposable db;

        public DBManagerTests() {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DBManager.dbConfigFileName), file, true);
            db = DBManager.SwitchTo(file);
        }

        public void Dispose() {
            db.Dispose();
            File.Delete(file);
        }

        [Fact]
        public void ParametersBindByPositionAndTaskColumnsHaveTheCallersTypes() {
            var time = new DateTime(2024, 3, 5, 8, 30, 0);
            // 5000000000 is beyond the int range, so accountId checks that a 64-bit value survives
            // the round trip. taskN gets DBNull.
            DBManager.ExecuteNonQuery("insert into tbl_task (taskType, taskTime, taskId, accountId, taskN) values (?,?,?,?,?)",
                                      (byte)2, time, 7, 5000000000L, DBNull.Value);
            DataRow task = DBManager.GetDataTable("select * from tbl_task where accountId = ?", 5000000000L).Rows[0];
            // An unboxing cast fails unless the stored type is exactly int or byte, so these lines
            // also check the column types.
            Assert.Equal(7, (int)task["taskId"]);
            Assert.Equal(2, (byte)task["taskType"]);
            // The as-casts give null on a type mismatch, so the time must come back as a DateTime,
            // and taskN as DBNull rather than a byte.
            Assert.Equal(time, task["taskTime"] as DateTime?);
            Assert.Null(task["taskN"] as byte?);
        }

        [Fact]
        public void TheCodesStatementsRunOnTheShippedSchema() {
            DBManager.ExecuteNonQuery("insert into tbl_historymaster (tUsername, tStatus, dCompleted) values (?,?,?)",
                                      "ann", "Complete", new DateTime(2024, 1, 2));
            DataTable history = DBManager.GetDataTable("select dCompleted from tbl_historymaster where tStatus = 'Complete' AND tUsername = ? ORDER BY dCompleted DESC", "ann");
            Assert.Equal(new DateTime(2024, 1, 2), (DateTime)history.Rows[0][0]);
            Assert.Equal("Complete", DBManager.ExecuteOne("select tStatus from tbl_historymaster where tUsername = ? and dCompleted = ?", "ann", new DateTime(2024, 1, 2))["tStatus"]);

            DBManager.ExecuteNonQuery("insert into tbl_protect (tFname) values (?)", "/a.txt");
            // ExecuteNonQuery returns the number of affected rows; exactly one row was renamed.
            Assert.Equal(1, DBManager.ExecuteNonQuery("update tbl_protect set tFname = ? where tFname = ?", "/b.txt", "/a.txt"));

            // The delete removes any earlier row for account 9, so the insert below is the only
            // one. Reading 1 from Id then shows the counter starts at 1 in the shipped file.
            DBManager.ExecuteNonQuery("delete from tbl_LiveRecoveryConfig where account_id = ?", 9L);
            DBManager.ExecuteNonQuery("insert into tbl_LiveRecoveryConfig (account_id, localFolder, remoteFolder, remoteSystem) values (?,?,?,?)", 9L, "l", "r", "s");
            DataRow config = DBManager.GetDataTable("select * from tbl_LiveRecoveryConfig where account_id = ?", 9L).Rows[0];
            Assert.Equal(1L, Convert.ToInt64(config["Id"]));
            Assert.Equal("s", config["remoteSystem"]);
        }

        [Theory]
        [InlineData("my_report.txt", true)]
        [InlineData("myXreport.txt", false)]
        public void RecoverySearchMatchesLikeJet(string name, bool found) {
            DBManager.ExecuteNonQuery("insert into tbl_Recover (id_account, tSysName, tClientFname, tSpace, tDateClient, tVlistpk, tDeltapk) values (?,?,?,?,?,?,?)",
                                      3L, "PC", "C:\\docs\\" + name, 4, new DateTime(2024, 1, 2, 10, 0, 0), 1, 2);
            DataTable files = DBManager.GetDataTable(@"SELECT tSysName, tClientFname, tSpace, tDateClient, tVlistpk, tDeltapk
				FROM tbl_Recover WHERE id_account = ? AND tDateClient <= ? AND tClientFname LIKE ? AND tSpace >= ? AND tSpace <= ?",
                                                      3L, new DateTime(2024, 1, 2, 23, 59, 59), "%" + "my_report".SqlLike() + "%.txt", 0, 10);
            Assert.Equal(found, files.Rows.Count == 1);
            if (found) {
                // tSpace must come back as an int and tDateClient as a DateTime.
                Assert.Equal(4, (int)files.Rows[0]["tSpace"]);
                Assert.IsType<DateTime>(files.Rows[0]["tDateClient"]);
            }
        }
    }
}
