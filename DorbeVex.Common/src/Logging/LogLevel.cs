namespace DorbeVex.Common.Logging
{
	/// <summary>
	/// The "LogLevel" setting. None switches logging off; Debug and Full log everything, Info
	/// leaves out debug messages, Error keeps errors and fatal errors only.
	/// </summary>
	public enum LogLevel
	{
		None,
		Error,
		Info,
		Debug,
		Full
	}
}
