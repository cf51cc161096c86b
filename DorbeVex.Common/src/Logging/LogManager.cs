/*
 * Hands out one shared ILog per name, cached in a dictionary that a single lock guards. The first
 * request for a name creates a Logger that writes to the configured log path at the configured
 * level. When that level is None, the shared NullLog is cached and returned instead. The
 * type-based overloads use the short type name, so same-named types in different namespaces share
 * one log.
 */
using System;
using System.Collections.Generic;

namespace DorbeVex.Common.Logging
{
	/// <summary>
	/// Provides logging application wide
	/// </summary>
	public static class LogManager
	{
		public static string[] LogNames
		{
			get
			{
				string[] result;

				lock (sync)
				{
					// The names are copied into a new array while the lock is held, so callers can
					// walk the result while other threads add logs.
					result = new string[loggers.Count];
					loggers.Keys.CopyTo(result, 0);
				}

				return result;
			}
		}

		/// <summary>
		/// Gets the log for the current class
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public static ILog GetLog<T>()
		{
			return GetLog(typeof(T).Name);
		}

		/// <summary>
		/// Gets the log for the type of the specified object
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static ILog GetLog(object obj)
		{
			return GetLog(obj.GetType().Name);
		}

		/// <summary>
		/// Gets the log for the type of the specified object.
		/// Appends the suffix to it.
		/// <remarks>This is normally used for sub part of a component/class</remarks>
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="suffix"></param>
		/// <returns></returns>
		public static ILog GetLog(object obj, string suffix)
		{
			// For an object of type Foo and suffix "Net", the log name becomes "Foo.Net".
			return GetLog(obj.GetType().Name + "." + suffix);
		}

		/// <summary>
		/// Gets (or creates) a log
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static ILog GetLog(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}

			ILog log;

			lock (sync)
			{
				if (!loggers.TryGetValue(name, out log))
				{
					// The level and path are read only when a name is first requested. Later
					// changes to AppSettings do not affect logs already cached.
					log = AppSettings.LogLevelE == LogLevel.None ? NullLog : new Logger(AppSettings.PathToLogs, name, AppSettings.LogLevelE);
					loggers.Add(name, log);
				}
			}

			return log;
		}

		/// <summary>
		/// The cache keeps whatever object was here when each log was created, so assigning a new
		/// NullLog affects only names requested afterwards.
		/// </summary>
		public static volatile ILog NullLog = new NullLogger();
		private static readonly Dictionary<string, ILog> loggers = new Dictionary<string, ILog>();
		private static readonly object sync = new object();
	}
}
