namespace AXUTILITIESLib
{
    using System;

    /// <summary> Error Code of Windows Scheduler task operation </summary>
    public enum ErrorCode
    {
        /// <summary> No error occurred </summary>
        errNoError = 0,

        /// <summary> Unknown Error has been occurred </summary>
        errUnknown = -99,

        /// <summary> Account does not exist error </summary>
        errAccountDoesntExist = -100,

        /// <summary> Access denied error </summary>
        errAccessDenied = -101,

        /// <summary> Task name was not set error </summary>
        errTaskNameWasNotSet = -102,

        /// <summary> Task was not found error </summary>
        errTaskWasNotFound = -103,
    }

    /// <summary> Scheduler Task Frequency Type values </summary>
    public enum TaskFrequency
    {
        /// <summary> Task will be triggered once </summary>
        freqOnce = 0,

        /// <summary> Task will be run hourly </summary>
        freqHourly = 1,

        /// <summary> Task will be run daily </summary>
        freqDaily = 2,

        /// <summary> Task will be run weekly </summary>
        freqWeekly = 3,

        /// <summary> Task will be run monthly </summary>
        freqMonthly = 4,

        /// <summary> Task will be started at system start </summary>
        freqAtSystemStart = 5,

        /// <summary> Task will be started at loggon </summary>
        freqAtLogon = 6,
    }

    /// <summary> Scheduler Task Priority Type values </summary>
    public enum TaskPriority
    {
        /// <summary> Task will run with Idle priority </summary>
        priIdle = 64,

        /// <summary> Task will run with Normal priority </summary>
        priNormal = 32,

        /// <summary> Task will run with High priority </summary>
        priHigh = 128,

        /// <summary> Task will run with the Real Time priority </summary>
        priRealTime = 256,
    }
}
