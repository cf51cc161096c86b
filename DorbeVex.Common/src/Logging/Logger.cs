/*
 * Writes log entries for one name to its own timestamped file. The constructor fixes which levels
 * are enabled from the given level. Each level has four methods: message with exception, format
 * with arguments, exception with format, and plain message. The first three check the level, build
 * the text, and then pass it to the plain-message method. That method calls Append, which stamps
 * time, thread and level tag onto the text and writes it under this instance's lock. The file is
 * opened on the first write and is appended to after that.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using DorbeVex;

namespace DorbeVex.Common.Logging
{
	/// <summary>
	/// The implementation of ILog
	/// </summary>
	public class Logger : ILog
	{
		public Logger(string outputDirectory, string logPrefix, LogLevel logLevel)
		{
			Guard.AgainstNullOrEmpty(outputDirectory, "outputDirectory");
			Guard.AgainstNullOrEmpty(logPrefix, "logPrefix");

			if (!Directory.Exists(outputDirectory))
			{
				Directory.CreateDirectory(outputDirectory);
			}

			// The name is the prefix, an underscore, then the local time as
			// year-month-day-hour-minute-second-millisecond, then ".log".
			logFile = Path.Combine(outputDirectory, string.Format("{0}_{1}.log", logPrefix, DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-fff")));

			if (File.Exists(logFile))
			{
				// Only one ".2" is ever added. A third logger created with the same prefix in the
				// same millisecond gets the same ".2" name, and its entries are appended to that
				// file.
				logFile += ".2";
			}

			this.logLevel = logLevel;
			// The order matters: IsInfo reads the debug flag and IsError reads the info flag, so
			// each must already be stored when the next is computed.
			this.isDebugEnabled = IsDebug();
			this.isInfoEnabled = IsInfo();
			this.isErrorEnabled = IsError();
		}

		#region Checks to see if the log level is at levels and etc.
		private bool IsDebug()
		{
			// The levels cascade. Debug or Full enables everything. Info enables info, warn, error
			// and fatal. Error enables only error and fatal. Any other value, None included,
			// enables nothing.
			switch (logLevel)
			{
				case LogLevel.Debug:
				case LogLevel.Full:
					return true;

				default:
					return false;
			}
		}

		private bool IsInfo()
		{
			return this.IsDebugEnabled || (logLevel == LogLevel.Info);
		}

		private bool IsError()
		{
			return this.IsInfoEnabled || (logLevel == LogLevel.Error);
		}

		#endregion

		#region Private Methods
		private TextWriter Writer
		{
			get
			{
				// Only Append reaches this getter, and it does so inside the lock, so a single
				// writer is created. AutoFlush sends each line to the file as soon as it is
				// written.
				return writer ?? (writer = new StreamWriter(logFile, true, Encoding.Default) { AutoFlush = true });
			}
		}

		private void Append(string prefix, string message)
		{
			// Tab-separated fields: the local time formatted in the thread's UI culture, "[thread
			// = N]", the level tag, then the message. The time text can therefore differ between
			// threads that use different cultures.
			string logEntry = string.Format("{0}\t[thread = {1}]\t{2}\t{3}", DateTime.Now.ToString(Thread.CurrentThread.CurrentUICulture), Thread.CurrentThread.ManagedThreadId, prefix, message);

			// The lock belongs to this instance, so loggers writing to different files do not wait
			// on each other.
			lock (sync)
			{
				Writer.WriteLine(logEntry);
			}
		}

		private void BuildException(Exception e, StringBuilder builder)
		{
			BuildException(e, builder, false);
		}

		private void BuildException(Exception e, StringBuilder builder, bool includeEnvironmentStackTrace)
		{
			while (e != null)
			{
				// Each exception in the chain adds a newline, its full type name in brackets,
				// "Message = [text]", another newline and its stack trace. A null exception adds
				// nothing.
				builder.AppendFormat("{0}[{1}] Message = [{2}]{0}{3}", Environment.NewLine, e.GetType().FullName, e.Message, e.StackTrace);

				e = e.InnerException;

				if (e != null)
				{
					// This marker line comes before every inner exception, so nested causes appear
					// in order, outermost first.
					builder.AppendFormat("INNER EXCEPTION:{0}", Environment.NewLine);
				}
			}

			if (includeEnvironmentStackTrace)
			{
				// Among the callers shown here, only Fatal with exception and format asks for
				// this, so only those entries also carry the stack of the logging call itself.
				builder.AppendFormat("{0}ENVIRONMENT STACKTRACE:{0}", Environment.NewLine);
				builder.AppendLine(Environment.StackTrace);
			}
		}
		#endregion

		#region Properties
		public LogLevel LogLevel
		{
			get { return logLevel; }
		}
		#endregion

		#region ILog interface implementation
		#region Properties
		/// <summary>
		/// Is debug logging enabled?
		/// </summary>
		public bool IsDebugEnabled
		{
			get { return isDebugEnabled; }
		}

		/// <summary>
		/// Is info logging enabled?
		/// </summary>
		public bool IsInfoEnabled
		{
			get { return isInfoEnabled; }
		}

		/// <summary>
		/// Is warn logging enabled?
		/// </summary>
		public bool IsWarnEnabled
		{
			// Warnings share the info flag, so they are written exactly when info entries are.
			get { return isInfoEnabled; }
		}

		/// <summary>
		/// Is error logging enabled?
		/// </summary>
		public bool IsErrorEnabled
		{
			get { return isErrorEnabled; }
		}

		/// <summary>
		/// Is fatal logging enabled?
		/// </summary>
		public bool IsFatalEnabled
		{
			// Fatal shares the error flag, so Error and Fatal entries are always enabled or
			// disabled together.
			get { return isErrorEnabled; }
		}
		#endregion

		#region Debug
		/// <summary>
		/// Log a message object with the debug level including
		/// the stack trace of the Exception specified.
		/// </summary>
		/// <param name="exception">The exception to log, including its stack trace.</param>
		/// <param name="message">The message object to log.</param>
		public void Debug<T>(Exception exception, T message)
		{
			if (!isDebugEnabled)
			{
				return;
			}

			// A null message throws a NullReferenceException here, and the same holds in every
			// plain-message method.
			StringBuilder builder = new StringBuilder(message.ToString());

			this.BuildException(exception, builder);

			// The builder goes to the generic single-message method, which writes it through
			// ToString.
			Debug(builder);
		}

		public void Debug(string format, params object[] args)
		{
			if (!isDebugEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				// When the format is malformed, for example "50% {done", the FormatException is
				// swallowed and the raw format text is logged unchanged.
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			// The explicit type argument binds this call to the single-message method; without it,
			// a lone string would bind back to this format method.
			Debug<string>(message);
		}

		public void Debug(Exception exception, string format, params object[] args)
		{
			if (!isDebugEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			// The formatted text comes first, and the exception chain is appended after it.
			StringBuilder builder = new StringBuilder(message);

			this.BuildException(exception, builder);

			Debug(builder);
		}

		/// <summary>
		/// Logs a message with the debug level.
		/// </summary>
		/// <param name="message">
		/// The message object, converted to a string before it is written to the log file
		/// </param>
		public void Debug<T>(T message)
		{
			if (!isDebugEnabled)
			{
				return;
			}

			Append("[DEBUG]", message.ToString());
		}
		#endregion

		#region Info
		/// <summary>
		/// Log a message object with the info level including
		/// the stack trace of the <see cref="Exception"/> passed
		/// as a parameter.
		/// </summary>
		/// <param name="exception">The exception to log, including its stack trace.</param>
		/// <param name="message">The message object to log.</param>
		public void Info<T>(Exception exception, T message)
		{
			if (!isInfoEnabled)
			{
				return;
			}

			StringBuilder builder = new StringBuilder(message.ToString());

			this.BuildException(exception, builder);

			// The builder is handed to the single-message Info, which converts it to text and
			// appends it with the [INFO] tag.
			this.Info(builder);
		}

		public void Info(string format, params object[] args)
		{
			if (!isInfoEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			this.Info<string>(message);
		}

		public void Info(Exception exception, string format, params object[] args)
		{
			if (!isInfoEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			StringBuilder builder = new StringBuilder(message);

			this.BuildException(exception, builder);

			this.Info(builder);
		}

		/// <summary>
		/// Logs a message with the info level.
		/// </summary>
		/// <param name="message">
		/// The message object, converted to a string before it is written to the log file
		/// </param>
		public void Info<T>(T message)
		{
			if (!isInfoEnabled)
			{
				return;
			}

			Append("[INFO]", message.ToString());
		}
		#endregion

		#region Warn
		/// <summary>
		/// Logs a message object with the warn level including
		/// the stack trace of the <see cref="Exception"/> passed
		/// as a parameter.
		/// </summary>
		/// <param name="exception">The exception to log, including its stack trace.</param>
		/// <param name="message">The message object to log.
		/// </param>
		public void Warn<T>(Exception exception, T message)
		{
			// Warn checks the info flag rather than a flag of its own.
			if (!isInfoEnabled)
			{
				return;
			}

			StringBuilder builder = new StringBuilder(message.ToString());

			this.BuildException(exception, builder);

			this.Warn(builder);
		}

		public void Warn(string format, params object[] args)
		{
			if (!isInfoEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			this.Warn<string>(message);
		}

		public void Warn(Exception exception, string format, params object[] args)
		{
			if (!isInfoEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			StringBuilder builder = new StringBuilder(message);

			this.BuildException(exception, builder);

			this.Warn(builder);
		}

		/// <summary>
		/// Logs a message with the warn level.
		/// </summary>
		/// <param name="message">
		/// The message object, converted to a string before it is written to the log file
		/// </param>
		public void Warn<T>(T message)
		{
			if (!isInfoEnabled)
			{
				return;
			}

			Append("[WARN]", message.ToString());
		}
		#endregion

		#region Error
		/// <summary>
		/// Log a message object with the error level including
		/// the stack trace of the <see cref="Exception"/> passed
		/// as a parameter.
		/// </summary>
		/// <param name="exception">The exception to log, including its stack trace.</param>
		/// <param name="message">The message object to log.</param>
		public void Error<T>(Exception exception, T message)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			StringBuilder builder = new StringBuilder(message.ToString());

			this.BuildException(exception, builder);

			// The finished text is written with the [ERROR] tag through the single-message Error.
			this.Error(builder);
		}

		public void Error(string format, params object[] args)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			this.Error<string>(message);
		}

		public void Error(Exception exception, string format, params object[] args)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			StringBuilder builder = new StringBuilder(message);

			this.BuildException(exception, builder);

			this.Error(builder);
		}

		/// <summary>
		/// Log a message object with the error level.
		/// </summary>
		/// <param name="message">
		/// The message object, converted to a string before it is written to the log file
		/// </param>
		public void Error<T>(T message)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			Append("[ERROR]", message.ToString());
		}
		#endregion

		#region Fatal
		/// <summary>
		/// Log a message object with the fatal level including
		/// the stack trace of the <see cref="Exception"/> passed
		/// as a parameter.
		/// </summary>
		/// <param name="exception">The exception to log, including its stack trace.</param>
		/// <param name="message">The message object to log.</param>
		public void Fatal<T>(Exception exception, T message)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			StringBuilder builder = new StringBuilder(message.ToString());

			this.BuildException(exception, builder);

			this.Fatal(builder);
		}

		public void Fatal(string format, params object[] args)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			this.Fatal<string>(message);
		}

		public void Fatal(Exception exception, string format, params object[] args)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			string message = format;

			try
			{
				message = string.Format(format, args);
			}
			catch (FormatException) { }

			StringBuilder builder = new StringBuilder(message);

			// This is the only call that passes true, so only this overload adds the environment
			// stack trace to its entry.
			this.BuildException(exception, builder, true);

			this.Fatal(builder);
		}

		/// <summary>
		/// Log a message object with the fatal level.
		/// </summary>
		/// <param name="message">
		/// The message object, converted to a string before it is written to the log file
		/// </param>
		public void Fatal<T>(T message)
		{
			if (!isErrorEnabled)
			{
				return;
			}

			// The tag written here is "[FATAL]", even though the level check is the same one Error
			// uses.
			Append("[FATAL]", message.ToString());
		}
		#endregion
		#endregion

		#region Private Data
		private readonly object sync = new object();
		private readonly string logFile;
		/// <summary>
		/// Left null until the first entry is written, which is why this field alone is not
		/// readonly.
		/// </summary>
		private TextWriter writer;
		private readonly LogLevel logLevel;
		private readonly bool isDebugEnabled;
		private readonly bool isInfoEnabled;
		private readonly bool isErrorEnabled;
		#endregion
	}
}
