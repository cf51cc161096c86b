/*
 * Dual COM interface that clients use to start asynchronous single or batch copies and to cancel,
 * pause or resume them. It also offers a synchronous copy with an overwrite choice, file lock and
 * locality checks, and per-volume snapshot creation and deletion that return the snapshot device
 * name.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisibleAttribute(true)]
    [Guid("571705e8-0509-11e0-b88e-001d60af2322")]
    public interface IVSBackup
    {
        void CopyFile ( String sourceName, String destinationName );
        void CopyFiles ( String[] sourceNames, String[] destinationNames );
        void CancelCopy ( );
        void PauseCopy ( );
        void ResumeCopy ( );
        Boolean IsFileLocked ( String fileName );
        Boolean IsFileLocal ( String fileName );
        void CopyFileSynch ( String sourceName, String destinationName, Boolean overrideExist );
        Boolean CreateSnapshot ( String volume, out String snapshotDevice );
        Boolean DeleteSnapshot ( String volume, out String snapshotDevice );
    }
}
