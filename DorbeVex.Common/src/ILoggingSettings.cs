/*
 * COM-visible, read-only logging settings: the log path and level as strings, plus an integer
 * maximum log size and an integer log file count.
 */
using System.Runtime.InteropServices;

namespace DorbeVex.Common
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("571705bb-0509-11e0-b88e-001d60af2322")]
    public interface ILoggingSettings { 
        string PathToLogs { get; }
        string LogLevel { get; }
        int MaxLogSizeInBytes { get; }
        int LogFilesCount { get; }
    }
}
