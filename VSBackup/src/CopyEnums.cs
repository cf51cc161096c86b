/*
 * Enumerations for the copy API. CopyError and CopyResult are COM-visible and reach clients
 * through the IVSBackupEvents callbacks, while CopyFileCallbackAction and CopyFileOptions stay
 * internal to the assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
    [ComVisibleAttribute(true)]
    public enum CopyError : int
    {
        General = 0,
        IncorrectUsage = 1
    }

    [ComVisibleAttribute(true)]
    public enum CopyResult : int
    {
        Cancelled = 0,
        Success = 1,
        SuccessVscs = 2
    }

    internal enum CopyFileCallbackAction : int
    {
        Continue = 0,
        Cancel = 1,
        Stop = 2,
        Quiet = 3
    }

    [Flags]
    internal enum CopyFileOptions : int
    {
        None = 0,
        FailIfDestinationExists = 1,
        Restartable = 2,
        AllowDecryptedDestination = 8,
        /// <summary>
        /// All is 11, the bitwise OR of 1, 2 and 8.
        /// </summary>
        All = 11
    }
}
