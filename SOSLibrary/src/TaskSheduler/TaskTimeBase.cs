using System;
using DorbeVex.Common;
using DorbeVex.Integration.Scheduler;

namespace SOSLibrary.TaskSheduler
{
    /// <summary>
    /// When a scheduled backup runs: hourly, daily, weekly or monthly.
    /// </summary>
    public abstract class TaskTimeBase
    {
        protected TaskTimeBase(Frequency frequency, DateTime time, byte n)
        {
            Trigger = new Trigger(frequency, time, n);
        }

        /// <summary>The Task Scheduler trigger of this time.</summary>
        internal Trigger Trigger { get; private set; }

        public Frequency TaskFrequency
        {
            get { return Trigger.Frequency; }
        }

        /// <summary>Short description, e.g. "daily at 08:00 PM".</summary>
        public abstract string ToShortString();

        /// <summary>
        /// The time of a Task Scheduler trigger; a trigger of another kind throws NotSupportedException.
        /// </summary>
        public static TaskTimeBase CreateTaskTime(Trigger trigger)
        {
            switch (trigger.Frequency)
            {
                case Frequency.Hourly:
                    return new TaskTimeHourly(trigger.N);
                case Frequency.Daily:
                    return new TaskTimeDaily(trigger.Time, Settings.Formatting.TimeFormat);
                case Frequency.Weekly:
                    return new TaskTimeWeekly(trigger.Time, trigger.N);
                case Frequency.Monthly:
                    return new TaskTimeMonthly(trigger.Time, trigger.N);
                default:
                    throw new NotSupportedException("Trigger type " + trigger.Frequency + " isn't supported");
            }
        }
    }

    /// <summary>
    /// Every given number of hours from midnight.
    /// </summary>
    public class TaskTimeHourly : TaskTimeBase
    {
        public TaskTimeHourly(byte hours) : base(Frequency.Hourly, DateTime.Today, hours) { }

        public override string ToShortString()
        {
            return string.Format("hourly (every {0} h)", Trigger.N);
        }
    }

    /// <summary>
    /// Every day at the time of day of time.
    /// </summary>
    public class TaskTimeDaily : TaskTimeBase
    {
        private readonly string timeFormat;

        public TaskTimeDaily(DateTime time, string timeFormat) : base(Frequency.Daily, time, 0)
        {
            this.timeFormat = timeFormat;
        }

        public override string ToShortString()
        {
            return "daily at " + Trigger.Time.ToString(timeFormat);
        }
    }

    /// <summary>
    /// Every week on dayOfWeek (0 is Sunday) at the time of day of time.
    /// </summary>
    public class TaskTimeWeekly : TaskTimeBase
    {
        public TaskTimeWeekly(DateTime time, byte dayOfWeek) : base(Frequency.Weekly, time, dayOfWeek) { }

        public override string ToShortString()
        {
            return string.Format("weekly on {0} at {1}", (DayOfWeek)Trigger.N, Trigger.Time.ToString(Settings.Formatting.TimeFormat));
        }
    }

    /// <summary>
    /// Every month on the given day at the time of day of time.
    /// </summary>
    public class TaskTimeMonthly : TaskTimeBase
    {
        public TaskTimeMonthly(DateTime time, byte day) : base(Frequency.Monthly, time, day) { }

        public override string ToShortString()
        {
            return string.Format("monthly on day {0} at {1}", Trigger.N, Trigger.Time.ToString(Settings.Formatting.TimeFormat));
        }
    }
}
