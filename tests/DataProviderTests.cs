/*
 * Exercises DorbeVex.Data's providers on a private copy of the shipped dbConfig.mdb. Each test
 * instance copies the file to a temp path and switches DBManager to it. On Dispose it ends the
 * switch and deletes the copy, so no test touches the shipped database or rows left by another
 * test. The tests cover saving and loading live-recovery folder pairs, and turning tbl_task rows
 * into task times.
 */
using System;
using System.IO;
using System.Linq;
using DorbeVex.Common;
using DorbeVex.Data;
using DorbeVex.Data.TaskScheduler;
using DorbeVex.Library.LiveRecovery;
using SOSLibrary.TaskSheduler;
using Xunit;

// DBManager.SwitchTo changes the database of the whole process, so test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>DorbeVex.Data on a copy of the shipped dbConfig.mdb.</summary>
    public class DataProviderTests : IDisposable
    {
        readonly string file = Path.GetTempFileName();
        readonly IDisposable db;

        public DataProviderTests()
        {
            // The shipped database is expected beside the test assembly. Overwrite is true because
            // GetTempFileName has already created an empty file at that path.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DBManager.dbConfigFileName), file, true);
            db = DBManager.SwitchTo(file);
        }

        public void Dispose()
        {
            // The switch is disposed before the copy is deleted, since the database may hold the
            // file open while in use.
            db.Dispose();
            File.Delete(file);
        }

        static LiveRecoveryConfig Pair(long accountId, string folder)
        {
            // RemoteFolder is "Backup" plus the local folder, so "/mail" becomes "Backup/mail", as
            // checked below.
            return new LiveRecoveryConfig { AccountId = accountId, LocalFolder = folder, RemoteFolder = "Backup" + folder, RemoteSystem = "laptop" };
        }

        [Fact]
        public void SavedLiveRecoveryPairsLoadForTheirAccountOnly()
        {
            var provider = new LiveRecoveryDataProvider();
            provider.SaveConfig(new[] { Pair(1, "/old") });
            // Saving account 1's pairs again replaces its earlier "/old" pair, so LoadConfig(1)
            // returns only "/docs" and "/mail", in the order they were saved. Account 2's pair is
            // left out.
            provider.SaveConfig(new[] { Pair(1, "/docs"), Pair(1, "/mail") });
            provider.SaveConfig(new[] { Pair(2, "/other") });

            var pairs = provider.LoadConfig(1);
            Assert.Equal(new[] { "/docs", "/mail" }, pairs.Select(p => p.LocalFolder));
            Assert.Equal("Backup/mail", pairs[1].RemoteFolder);
        }

        static void InsertTask(byte type, object n)
        {
            // The row always has taskId 1 and accountId 5; GetTask(5) finds it by the account id.
            // The frequency type and its value vary by test.
            DBManager.ExecuteNonQuery("insert into tbl_task (taskId, accountId, taskType, taskN, taskTime) values (?,?,?,?,?)",
                1, 5L, type, n, new DateTime(2024, 5, 6, 20, 30, 0));
        }

        /// <summary>
        /// taskType 1 to 4 give the Hourly, Daily, Weekly and Monthly times, here each with the
        /// value 3.
        /// </summary>
        [Theory]
        [InlineData(1, typeof(TaskTimeHourly))]
        [InlineData(2, typeof(TaskTimeDaily))]
        [InlineData(3, typeof(TaskTimeWeekly))]
        [InlineData(4, typeof(TaskTimeMonthly))]
        public void GetTaskGivesTheTimeOfTheStoredFrequency(byte type, Type expected)
        {
            InsertTask(type, (byte)3);
            Assert.IsType(expected, new TaskSchedulerDataProvider().GetTask(5));
        }

        [Fact]
        public void GetTaskIsNullWithoutARowAndRefusesARowMissingItsValue()
        {
            Assert.Null(new TaskSchedulerDataProvider().GetTask(5));
            // With no row GetTask returns null, but an hourly row whose taskN is null makes it
            // throw with the resource message.
            InsertTask(1, DBNull.Value);
            var error = Assert.Throws<InvalidOperationException>(() => new TaskSchedulerDataProvider().GetTask(5));
            Assert.Equal(Resources.TaskSchedulerDataProvider_HourIntervalIsNull, error.Message);
        }
    }
}
