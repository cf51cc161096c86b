using System;

namespace DorbeVex.Integration.Scheduler
{
    /// <summary>
    /// When a task runs.
    /// </summary>
    public class Trigger
    {
        public Trigger(Frequency frequency, DateTime time, byte n)
        {
            Frequency = frequency;
            Time = time;
            N = n;
        }

        public Frequency Frequency { get; private set; }

        /// <summary>Start date and time of day.</summary>
        public DateTime Time { get; private set; }

        /// <summary>Hours between runs (hourly), day of the week (weekly, 0 is Sunday) or day of the month (monthly).</summary>
        public byte N { get; private set; }
    }
}
