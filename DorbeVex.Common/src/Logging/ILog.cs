/*
 * Contract for a log that takes formatted messages at debug, info, warn, error and fatal levels,
 * with exception overloads and enabled flags that callers can test before formatting.
 */
using System;

namespace DorbeVex.Common.Logging
{
	/// <summary>
	/// A named log; LogManager hands them out.
	/// </summary>
	public interface ILog
	{
		bool IsDebugEnabled { get; }
		bool IsWarnEnabled { get; }

		void Debug(string format, params object[] args);
		void Info(string format, params object[] args);
		void Warn(string format, params object[] args);
		void Error(string format, params object[] args);
		void Error(Exception exception, string format, params object[] args);
		void Error<T>(T message);
		void Fatal(Exception exception, string format, params object[] args);
		void Fatal<T>(T message);
	}
}
