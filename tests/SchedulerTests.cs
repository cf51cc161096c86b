/*
 * Saves, lists, runs and deletes scheduled tasks in a temp task folder, and round-trips trigger
 * times through saved local backup tasks. The constructor points TaskScheduler.TaskFolder.Path at
 * a new folder before a test saves anything, so each test instance starts with no tasks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DorbeVex.Integration.Scheduler;
using SOSLibrary.TaskSheduler;
using Xunit;

namespace Tests
{
    public class SchedulerTests
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public SchedulerTests()
        {
            TaskScheduler.TaskFolder.Path = dir;
        }

        [Fact]
        public void LocalBackupTaskIsSavedListedRunAndDeleted()
        {
            Directory.CreateDirectory(dir);
            string runner = Path.Combine(dir, "runner.sh");
            // The script writes each argument on its own line to a file beside itself, which shows
            // the exact arguments the task passes; chmod makes it executable.
            File.WriteAllText(runner, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.out\"\n");
            Process.Start("chmod", "+x " + runner).WaitForExit();
            TaskTimeBase time = new TaskTimeHourly(2);
            Task task = TaskService.SaveTaskLocalBackup(time, "Docs", runner, "default", "/backup/docs.qic");
            TaskService.SaveTaskLocalBackup(time, "Mail", runner, "default", "/backup/mail.qic");
            // This task is saved outside TaskService, and the assertions show the local backup
            // queries and DeleteAll leave it alone.
            new Scheduler().SaveTask("Other", "someone", runner, "", new Trigger(Frequency.Daily, DateTime.Now, 0));

            Assert.Equal(2, TaskService.GetTasksLocalBackup().Count);
            Assert.True(TaskService.ExistLocalBackupTasksName("Docs"));
            Assert.False(TaskService.ExistLocalBackupTasksName("Other"));

            task.Run();
            // Run does not wait for the script, so this polls up to 100 times at 100 ms and then
            // allows 200 ms more for the write to finish.
            for (int i = 0; i < 100 && !File.Exists(runner + ".out"); i++)
                Thread.Sleep(100);
            Thread.Sleep(200);
            Assert.Equal("Docs\ndefault\n/backup/docs.qic\n", File.ReadAllText(runner + ".out"));

            new Scheduler().DeleteTask("Docs");
            Assert.False(TaskService.ExistLocalBackupTasksName("Docs"));
            new Scheduler().DeleteAll(Scheduler.LocalTasksCreator);
            Assert.Empty(TaskService.GetTasksLocalBackup());
            Assert.True(ScheduleOperations.ScheduledTaskExist("Other"));
        }

        [Theory]
        [InlineData(Frequency.Hourly, 3, "hourly (every 3 h)")]
        [InlineData(Frequency.Daily, 0, "daily at 08:30 PM")]
        [InlineData(Frequency.Weekly, 1, "weekly on Monday at 08:30 PM")]
        [InlineData(Frequency.Monthly, 15, "monthly on day 15 at 08:30 PM")]
        public void TaskTimeComesBackFromTheSavedTrigger(Frequency frequency, byte n, string text)
        {
            // The 20:30 time shows as 08:30 PM; n is the hour interval, the weekday (1 gives
            // Monday) or the day of the month, and it is unused in the daily text.
            TaskTimeBase time = TaskTimeBase.CreateTaskTime(new Trigger(frequency, new DateTime(2024, 5, 6, 20, 30, 0), n));
            TaskService.SaveTaskLocalBackup(time, "Docs", "runner", "default", "docs.qic");

            // The trigger is read back from the one saved task, so this checks the save and read
            // round trip.
            TaskTimeBase saved = TaskTimeBase.CreateTaskTime(TaskService.GetTasksLocalBackup()[0].Triggers[0]);

            Assert.Equal(frequency, saved.TaskFrequency);
            Assert.Equal(text, saved.ToShortString());
        }

        [Fact]
        public void UnsupportedTriggerThrowsNotSupported()
        {
            // 6 is an at-logon trigger (AXUTILITIESLib.TaskFrequency.freqAtLogon).
            Assert.Throws<NotSupportedException>(() => TaskTimeBase.CreateTaskTime(new Trigger((Frequency)6, DateTime.Now, 0)));
        }
    }
}
