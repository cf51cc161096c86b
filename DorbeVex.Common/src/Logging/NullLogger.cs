using System;

namespace DorbeVex.Common.Logging
{
	/// <summary>
	/// The log handed out when the LogLevel setting is None: it writes nothing.
	/// </summary>
	public class NullLogger : ILog
	{
		public bool IsDebugEnabled { get { return false; } }
		public bool IsWarnEnabled { get { return false; } }

		public void Debug(string format, params object[] args) { }
		public void Info(string format, params object[] args) { }
		public void Warn(string format, params object[] args) { }
		public void Error(string format, params object[] args) { }
		public void Error(Exception exception, string format, params object[] args) { }
		public void Error<T>(T message) { }
		public void Fatal(Exception exception, string format, params object[] args) { }
		public void Fatal<T>(T message) { }
	}
}
