/*
 * Dispatch-only event interface that COM clients implement to receive copy notifications: start,
 * progress as kilobytes copied against file size in kilobytes, completion with a CopyResult, and
 * errors with a CopyError and a message.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("571705e9-0509-11e0-b88e-001d60af2322")]
    [ComVisibleAttribute(true)]
    public interface IVSBackupEvents
    {
        void OnCopyStart ( String sourceName, String destinationName );
        void OnCopyProgress ( String sourceName, String destinationName, Int32 copiedKB, Int32 fileSizeKB );
        void OnCopyComplete ( String sourceName, String destinationName, CopyResult result );
        void OnCopyError ( String sourceName, String destinationName, CopyError errorCode, String message );
    }
}
