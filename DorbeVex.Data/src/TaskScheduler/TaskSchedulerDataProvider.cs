/*
 * Builds the schedule for an account from its single row in tbl_task. GetTask reads the rows
 * through GetTaskTable. It returns null when there are none and throws InvalidOperationException
 * when there are several. The taskType byte picks a Frequency. Each frequency checks the nullable
 * taskN and taskTime columns it needs, then builds the matching TaskTimeBase subclass.
 */
using System;
using System.Data;
using SOSLibrary.TaskSheduler;
using DorbeVex.Common;
using static DorbeVex.Common.Settings;
using DorbeVex.Integration.Scheduler;
using DorbeVex.Library.TaskSheduler;
using Resources=DorbeVex.Common.Resources;

namespace DorbeVex.Data.TaskScheduler
{
    public sealed class TaskSchedulerDataProvider : ITaskSchedulerDataProvider
    {
        #region ITaskSchedulerDataProvider Members

        public TaskTimeBase GetTask(long accountId)
        {
            TaskTimeBase result = null;

            DataTable table = GetTaskTable(accountId);
            Guard.AgainstNull(table, "table");
            // A missing row means no task is scheduled, so the caller gets null instead of an
            // exception.
            if (table.Rows.Count == 0)
            {
                return result;
            }

            Guard
                .Against(table.Rows.Count > 1)
                .With<InvalidOperationException>(String.Format("tbl_task should return 1 row instead of {0}", table.Rows.Count));

            DataRow task = table.Rows[0];
            long taskId = (int)task["taskId"];
            // The as casts yield null for DBNull, and also for any stored type other than byte or
            // DateTime. A missing value therefore shows up in the guards below rather than as a
            // cast error.
            byte? taskN = task["taskN"] as byte?;
            DateTime? taskTime = task["taskTime"] as DateTime?;

            // Unlike the as casts, unboxing with (byte) needs the value to be exactly a byte.
            // DBNull or a wider integer type throws InvalidCastException here.
            Frequency taskType = (Frequency)Enum.ToObject(typeof(Frequency), (byte)task["taskType"]);
            switch (taskType)
            {
                // Hourly reads only taskN, as the hour interval in its guard message, so taskTime
                // may be null.
                case Frequency.Hourly:
                    Guard.Against(!taskN.HasValue).With<InvalidOperationException>(Resources.TaskSchedulerDataProvider_HourIntervalIsNull);
                    result = new TaskTimeHourly(taskN.Value);
                    break;
                case Frequency.Daily:
                    Guard.Against(!taskTime.HasValue).With<InvalidOperationException>(Resources.TaskSchedulerDataProvider_StartDateIsNull);
                    result = new TaskTimeDaily(taskTime.Value, Formatting.TimeFormat);
                    break;
                // Weekly and Monthly need both columns. taskN is the day of the week or month, per
                // the guard messages, and taskTime is the start.
                case Frequency.Weekly:
                    Guard.Against(!taskN.HasValue).With<InvalidOperationException>(Resources.TaskSchedulerDataProvider_DayOfWeekIsNull);
                    Guard.Against(!taskTime.HasValue).With<InvalidOperationException>(Resources.TaskSchedulerDataProvider_StartDateIsNull);
                    result = new TaskTimeWeekly(taskTime.Value, taskN.Value);
                    break;
                case Frequency.Monthly:
                    Guard.Against(!taskN.HasValue).With<InvalidOperationException>(Resources.TaskSchedulerDataProvider_DayOfTheMonthIsNull);
                    Guard.Against(!taskTime.HasValue).With<InvalidOperationException>(Resources.TaskSchedulerDataProvider_StartDateIsNull);
                    result = new TaskTimeMonthly(taskTime.Value, taskN.Value);
                    break;
                // Enum.ToObject accepts bytes with no named member, so such values also land here
                // and throw.
                default:
                    throw new NotImplementedException(String.Format("Frequency {0} isn't supported", taskType));
            }

            return result;
        }
        #endregion

        private static DataTable GetTaskTable(long accountId)
        {
            return DBManager.GetDataTable("select * from tbl_task where accountId = ?", accountId);
        }
    }
}
