/*
 * Exposes file copying and volume shadow copies to COM clients. Copy methods set the static
 * NormalCopyFileProcess.OverrideExist flag, call Initialize so the events of _copyProcess are
 * wired once, and then pass the work to _copyProcess. Its events come back through the private
 * On...Internal handlers, which raise this class's public events, and ComSourceInterfaces
 * publishes those events to COM sinks as IVSBackupEvents. Snapshot methods reduce any volume
 * string to the 'X:\' form and keep at most one Snapshot per volume in _externalSnapshots:
 * CreateSnapshot reuses or creates it, and DeleteSnapshot deletes, drops and disposes it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using DorbeVex.Common;


namespace VSBackup
{
    /// <summary>
    /// These signatures mirror the IVSBackupEvents methods one for one, which ComSourceInterfaces
    /// needs in order to bind the events below to a COM client's sink by name.
    /// </summary>
    public delegate void CopyStartEventHandler ( String sourceName, String destinationName );
    public delegate void CopyProgressEventHandler ( String sourceName, String destinationName, Int32 transferredKB, Int32 fileSizeKB );
    public delegate void CopyCompleteEventHandler ( String sourceName, String destinationName, CopyResult result );
    public delegate void CopyErrorEventHandler ( String sourceName, String destinationeName, CopyError errorCode, String message );
    public delegate void SnapshotCreateProgressEventHandler ( String volume, Int32 copied );

    // =============================================================
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("571705ea-0509-11e0-b88e-001d60af2322")]
    [ComVisibleAttribute(true)] 
    [ComSourceInterfaces(typeof(IVSBackupEvents))]
    public class VSBackup : IVSBackup
    {
        #region Private Fields
            /// <summary>
            /// Set once Initialize has attached the handlers; it is read and written only under
            /// lock(this).
            /// </summary>
            private bool _initialized = false;
            /// <summary>
            /// The single copy engine of this instance: copy, pause, resume and cancel all act on
            /// it, so PauseCopy and CancelCopy affect whatever copy it is running.
            /// </summary>
            private CopyProcess _copyProcess = new CopyProcess();
            /// <summary>
            /// Maps a normalized volume key such as 'C:\' to its Snapshot. Every access locks the
            /// table itself, and an entry is added only after MakeNewSnapshot reports success.
            /// </summary>
            private Hashtable _externalSnapshots = new Hashtable();
        #endregion
            
        #region Public Events
            /// <summary>
            /// These events are raised only from the On...Internal handlers, so an exception thrown
            /// by a subscriber is logged instead of reaching CopyProcess.
            /// </summary>
            public event CopyStartEventHandler OnCopyStart;
            public event CopyProgressEventHandler OnCopyProgress;
            public event CopyCompleteEventHandler OnCopyComplete;
            public event CopyErrorEventHandler OnCopyError;
        #endregion
 
        #region Copy Events
            /// <summary>
            /// Subscribes the four internal handlers to _copyProcess the first time any copy method
            /// runs. Without the flag, each call would add another set of handlers and every event
            /// would be raised once per earlier call. The lock stops two concurrent first calls
            /// from both passing the check.
            /// </summary>
            private void Initialize ( )
            {
                lock ( this )
                {
                    if ( _initialized )
                    {
                        return;
                    }
                    _copyProcess.OnCopyStart += new CopyStartEventHandler ( OnCopyStartInternal );
                    _copyProcess.OnCopyProgress += new CopyProgressEventHandler ( OnCopyProgressInternal );
                    _copyProcess.OnCopyComplete += new CopyCompleteEventHandler ( OnCopyCompleteInternal );
                    _copyProcess.OnCopyError += new CopyErrorEventHandler ( OnCopyErrorInternal );
                    _initialized = true;
                }
            }
        #endregion

        #region Copy 
             /// <summary>
            /// Copies a file synchroniously.
            /// </summary>
            /// <param name="sourceName">Source file name.</param>
            /// <param name="destinationName">Destination file name.</param>
            public void CopyFileSynch ( String sourceName, String destinationName, Boolean overrideExist )
            {
                // OverrideExist is static, so its value is shared by every VSBackup instance and
                // holds whatever the latest copy call set. Only this synchronous path passes the
                // caller's choice; CopyFile and CopyFiles force it to false.
                NormalCopyFileProcess.OverrideExist = overrideExist;
                // Initialize runs before the copy so that the first events of the copy already
                // reach subscribers.
                Initialize ( );
                _copyProcess.CopyFileSynch ( sourceName, destinationName );
            }

            /// <summary>
            /// Copies a file.
            /// </summary>
            /// <param name="sourceName">Source file name.</param>
            /// <param name="destinationName">Destination file name.</param>
            public void CopyFile ( String sourceName, String destinationName )
            {
                NormalCopyFileProcess.OverrideExist = false;
                Initialize ( );
                _copyProcess.CopyFile ( sourceName, destinationName );
            }

            /// <summary>
            /// Copies a group of files.
            /// </summary>
            /// <param name="sourceNames">An array of source files.</param>
            /// <param name="destinationNames">An array of destination files. Should correspond to the array of source files.</param>
            public void CopyFiles ( String[] sourceNames, String[] destinationNames )
            {
                NormalCopyFileProcess.OverrideExist = false;
                Initialize ( );
                _copyProcess.CopyFiles ( sourceNames, destinationNames );
            }

            /// <summary>
            /// Cancels a file copy operation.
            /// </summary>
            public void CancelCopy ( )
            {
                // Resume is issued right after Cancel, so a copy that PauseCopy left paused is
                // also released when it is cancelled.
                _copyProcess.Cancel ( );
                _copyProcess.Resume ( );
            }

            /// <summary>
            /// Pauses a copy process, if file copy is in progress.
            /// </summary>
            public void PauseCopy ( )
            {
                _copyProcess.Pause ( );
            }

            /// <summary>
            /// Resumes a copy process, if file copy was in progress and is not a stopped state.
            /// </summary>
            public void ResumeCopy ( )
            {
                _copyProcess.Resume ( );
            }

            /// <summary>
            /// Detects if a file is locked.
            /// </summary>
            /// <param name="fileName">Name of a file to check.</param>
            /// <returns>True is returned if the file is locked.</returns>
            public Boolean IsFileLocked ( String fileName )
            {
                return FileStateDetector.IsFileLocked ( fileName );
            }

            /// <summary>
            /// Determines whether a file is local.
            /// </summary>
            /// <param name="fileName">Name of a file to check.</param>
            /// <returns>Returns true, if a file is local.</returns>
            public Boolean IsFileLocal ( String fileName )
            {
                // Locality is judged from the device name resolved for the path, not from the path
                // text, so the two FileStateDetector calls must run in this order.
                String dname = FileStateDetector.GetDeviceName ( fileName );
                return FileStateDetector.IsFileLocal ( dname );
            }
        #endregion

        #region Shadow Copies
            /// <summary>
            /// Returns true and the device name of the snapshot for the volume's root, creating a
            /// snapshot only if none is stored; any exception gives false and an empty name.
            /// Example: 'c:\work' and 'C:' both become 'C:\', so a second call with either returns
            /// the device made by the first.
            /// </summary>
            public Boolean CreateSnapshot ( String volume, out String snapshotDevice )
            {
                Boolean ok;
                Snapshot current = null;

                try
                {
                    // Normalizing first makes the cache key independent of case and of any path
                    // tail; an invalid volume throws ArgumentException here, which the catch turns
                    // into false.
                    volume = WorkOverVolumeName ( volume );
                    SysLog.Info ( "CreateSnapshot. Volume = '" + volume + "'" );

                    Object exist;
                    lock ( _externalSnapshots )
                    {
                        exist = _externalSnapshots[volume];
                    }

                    if ( exist == null )
                    {
                        SysLog.Info ( "CreateSnapshot. Creating new Snapshot object." );
                        current = new Snapshot ( );
                        ok = current.MakeNewSnapshot ( volume );

                        // Only a snapshot reported as made is stored. Hashtable.Add throws if the
                        // key was stored after the lookup above, and that exception goes to the
                        // catch below.
                        if ( ok )
                        {
                            lock ( _externalSnapshots )
                            {
                                _externalSnapshots.Add ( volume, current );
                            }
                        }
                    }
                    else
                    {
                        SysLog.Debug ( "CreateSnapshot. Snapshot object already exists." );
                        current = (Snapshot) exist;
                        ok = true;
                    }

                    // Reached for both a new and a reused snapshot; a new one whose
                    // MakeNewSnapshot returned false still has its DeviceName read here.
                    snapshotDevice = current.DeviceName;
                    SysLog.Debug ( "CreateSnapshot. Snapshot device name = '" + snapshotDevice + "'" );

                }
                catch ( Exception exc )
                {
                    String msg = "CreateSnapshot error for " + volume;
                    SysLog.Error ( exc, msg );
                    snapshotDevice = String.Empty;
                    ok = false;
                }

                // A Snapshot that this call created but did not keep is disposed so it is not left
                // open; stored snapshots stay alive until DeleteSnapshot.
                if ( !ok && current != null )
                {
                    current.Dispose ( );    // delete unclosed snapshot.
                }

                return ok;
            }

            /// <summary>
            /// Deletes the stored snapshot of the volume, forgets it and reports its device name.
            /// Returns false and an empty name when no snapshot is stored for the volume or when
            /// any exception occurs.
            /// </summary>
            public Boolean DeleteSnapshot ( String volume, out String snapshotDevice )
            {
                Boolean ok = false;
                Snapshot current = null;

                try
                {
                    volume = WorkOverVolumeName ( volume );
                    SysLog.Debug ( "DeleteSnapshot. Volume=[{0}]" , volume );

                    Object exist = null;
                    lock ( _externalSnapshots )
                    {
                        exist = _externalSnapshots[volume];
                    }

                    if ( exist == null )
                    {
                        SysLog.Debug ( "DeleteSnapshot. Snapshot doesn't exist for the givven volume." );
                        snapshotDevice = String.Empty;
                        ok = false;
                    }
                    else
                    {
                        current = (Snapshot) exist;
                        snapshotDevice = current.DeviceName;
                        SysLog.Debug ( "DeleteSnapshot. Snapshot device name=[{0}]" , snapshotDevice );
                        // The finally removes the table entry even when Delete throws, so the
                        // volume cannot keep an entry for a snapshot whose deletion failed; the
                        // exception then reaches the outer catch.
                        try
                        {
                            ok = current.Delete ( );
                        }
                        finally
                        {
                            lock ( _externalSnapshots )
                            {
                                SysLog.Debug ( "DeleteSnapshot. Removing snapshot from a list of snapshots." );
                                _externalSnapshots.Remove ( volume );
                            }
                        }
                    }
                }
                catch ( Exception exc )
                {
                    String msg = "CreateSnapshot error for " + volume;
                    SysLog.Error ( exc, msg );
                    snapshotDevice = String.Empty;
                    ok = false;
                }

                // The snapshot that was found is disposed whatever Delete returned, since it can
                // no longer be reached from the table.
                if ( current != null )
                {
                    current.Dispose ( );    // delete unclosed snapshot.
                }

                return ok;
            }

            /// <summary>
            /// Reduces a volume or path to an upper-case drive root 'X:\' and throws
            /// ArgumentException for anything else. Traces: 'c:\data' becomes 'C:\DATA' and is cut
            /// to 'C:\'; 'd:' becomes 'D:' and gains the backslash; 'C:/' fails the backslash
            /// check; '1:\' fails the letter check; 'C' fails the length check. A null volume
            /// throws at ToUpper.
            /// </summary>
            private String WorkOverVolumeName ( String volume )
            {
                volume = volume.ToUpper ( );
                if ( volume.Length > 3 )
                {
                    volume = volume.Substring ( 0, 3 );
                }

                if ( volume.Length != 2 && volume.Length != 3 )
                {
                    throw new ArgumentException ( );
                }

                if ( volume.Length == 2 )
                {
                    volume = volume + @"\";
                }

                if ( volume[2] != '\\' )
                {
                    throw new ArgumentException ( );
                }

                if ( volume[1] != ':' )
                {
                    throw new ArgumentException ( );
                }

                if ( !Char.IsLetter ( volume[0] ) )
                {
                    throw new ArgumentException ( );
                }


                return volume;
            }
        #endregion

        #region Copy event handlers
            /// <summary>
            /// Forwards to the public event if anyone subscribed. An exception from a subscriber is
            /// logged and swallowed so it never unwinds into CopyProcess, but with several
            /// subscribers, one that throws stops the later ones from being called.
            /// </summary>
            private void OnCopyStartInternal ( String sourceName, String destinationName )
            {
                try
                {
                    if ( OnCopyStart != null )
                    {
                        OnCopyStart ( sourceName, destinationName );
                    }
                }
                catch ( Exception exc )
                {
                    String msg = "OnCopyStartInternal exception.";
                    SysLog.Error ( exc, msg );
                }
            }

            /// <summary>
            /// Same guarded forwarding; the kilobyte figures pass through unconverted.
            /// </summary>
            private void OnCopyProgressInternal ( String sourceName, String destinationName, Int32 transferredKB, Int32 fileSizeKB )
            {
                try
                {
                    if ( OnCopyProgress != null )
                    {
                        OnCopyProgress ( sourceName, destinationName, transferredKB, fileSizeKB );
                    }
                }
                catch ( Exception exc )
                {
                    String msg = "OnCopyProgress exception.";
                    SysLog.Error ( exc, msg );
                }
            }
            
            private void OnCopyCompleteInternal ( String sourceName, String destinationName, CopyResult result )
            {
                try
                {
                    if ( OnCopyComplete != null )
                    {
                        OnCopyComplete ( sourceName, destinationName, result );
                    }
                }
                catch ( Exception exc )
                {
                    String msg = "OnCopyComplete exception.";
                    SysLog.Error ( exc, msg );
                }
            }


            /// <summary>
            /// Same guarded forwarding; a subscriber that fails while handling an error is only
            /// logged and is not reported through OnCopyError again.
            /// </summary>
            private void OnCopyErrorInternal ( String sourceName, String destinationName, CopyError errorCode, String message )
            {
                try
                {
                    if ( OnCopyError != null )
                    {
                        OnCopyError ( sourceName, destinationName, errorCode, message );
                    }
                }
                catch ( Exception exc )
                {
                    String msg = "OnCopyError exception.";
                    SysLog.Error ( exc, msg );
                }
            }
        #endregion
    }
}
