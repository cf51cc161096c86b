/*
 * Offers static shortcuts that forward every message, with its format and arguments, to the log
 * that LogManager returns for the name SysLog.
 */
using System;
using DorbeVex.Common.Logging;

namespace DorbeVex.Common
{
    /// <summary>
    /// The application-wide log: every call goes to the "SysLog" log of LogManager.
    /// </summary>
    public static class SysLog
    {
        /// <summary>
        /// The log is looked up on every call rather than held in a field, so each call uses
        /// whatever LogManager returns at that moment.
        /// </summary>
        private static ILog Log
        {
            get { return LogManager.GetLog("SysLog"); }
        }

        public static void Debug(string format, params object[] args)
        {
            Log.Debug(format, args);
        }

        /// <summary>
        /// Trace messages are written at the debug level.
        /// </summary>
        public static void Trace(string format, params object[] args)
        {
            Log.Debug(format, args);
        }

        public static void Info(string format, params object[] args)
        {
            Log.Info(format, args);
        }

        public static void Error(string format, params object[] args)
        {
            Log.Error(format, args);
        }

        /// <summary>
        /// Passes a message of any type on unchanged, with no format arguments.
        /// </summary>
        public static void Error<T>(T message)
        {
            Log.Error(message);
        }

        public static void Error(Exception exception, string format, params object[] args)
        {
            Log.Error(exception, format, args);
        }

        /// <summary>
        /// Takes a plain message together with the exception and passes no format arguments.
        /// </summary>
        public static void LogError(Exception exception, string message)
        {
            Log.Error(exception, message);
        }

        public static void Fatal(Exception exception, string format, params object[] args)
        {
            Log.Fatal(exception, format, args);
        }
    }
}
