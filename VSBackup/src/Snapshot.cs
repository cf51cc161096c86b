using System;

namespace VSBackup
{
    /// <summary>
    /// Creates one shadow copy of a volume through a version-specific VSS wrapper chosen by
    /// OSDetector.
    /// </summary>
    public class Snapshot
    {
        // Snapshot Error

        // VSS_E_BAD_STATE
        // The function was called out of order. For more information, see Ordering of VSS API Function Calls.
        private const uint VSS_E_BAD_STATE = 0x80042301;
        // VSS_E_PROVIDER_ALREADY_REGISTERED
        // The provider was already registered (if the provider can be registered only once).
        private const uint VSS_E_PROVIDER_ALREADY_REGISTERED = 0x80042303;
        // VSS_E_PROVIDER_NOT_REGISTERED
        // The provider is not registered.
        private const uint VSS_E_PROVIDER_NOT_REGISTERED = 0x80042304;
        // VSS_E_PROVIDER_VETO
        // The provider could not perform the requested operation. This is returned if a failure occurs that cannot be described by any other COM error code. An IVssSnapshotMgmt::Query method was unable to execute because there was no system volume.
        private const uint VSS_E_PROVIDER_VETO = 0x80042306;
        // VSS_E_PROVIDER_IN_USE
        // The provider could not be unregistered because it is still in use.
        private const uint VSS_E_PROVIDER_IN_USE = 0x80042307;
        // VSS_E_OBJECT_NOT_FOUND
        // One or more objects of the requested type were not found.
        private const uint VSS_E_OBJECT_NOT_FOUND = 0x80042308;
        
        // VSS_S_ASYNC_PENDING
        // The asynchronous operation is still in operation.
        private const uint VSS_S_ASYNC_PENDING = 0x00042309;
        // VSS_S_ASYNC_FINISHED
        // The asynchronous operation finished successfully without any warnings.
        private const uint VSS_S_ASYNC_FINISHED = 0x0004230A;
        // VSS_S_ASYNC_CANCELLED
        // The asynchronous operation was canceled by a call to the IVssAsync::Cancel method.
        private const uint VSS_S_ASYNC_CANCELLED = 0x0004230B;
        
        // VSS_E_VOLUME_NOT_SUPPORTED
        // The given volume is not supported by any VSS service in the system.
        private const uint VSS_E_VOLUME_NOT_SUPPORTED = 0x8004230C;
        // VSS_E_VOLUME_NOT_SUPPORTED_BY_PROVIDER
        // The given volume is only supported by VSS providers other than the provider that was called.
        private const uint VSS_E_VOLUME_NOT_SUPPORTED_BY_PROVIDER = 0x8004230E;
        // VSS_E_OBJECT_ALREADY_EXISTS
        // The given object already exists.
        private const uint VSS_E_OBJECT_ALREADY_EXISTS = 0x8004230D;

        // VSS_E_UNEXPECTED_PROVIDER_ERROR
        // An unexpected provider error occurred.
        private const uint VSS_E_UNEXPECTED_PROVIDER_ERROR = 0x8004230F;
        // VSS_E_CORRUPT_XML_DOCUMENT
        // The XML document is not correctly loaded.
        private const uint VSS_E_CORRUPT_XML_DOCUMENT = 0x80042310;
        // VSS_E_INVALID_XML_DOCUMENT
        // The XML document is not valid.
        private const uint VSS_E_INVALID_XML_DOCUMENT = 0x80042311;
        // VSS_E_MAXIMUM_NUMBER_OF_VOLUMES_REACHED
        // The specified provider has reached the specified limit for concurrent shadow copies.
        private const uint VSS_E_MAXIMUM_NUMBER_OF_VOLUMES_REACHED = 0x80042312;
        // VSS_E_FLUSH_WRITES_TIMEOUT
        // Flushing write requests from applications has timed out.
        private const uint VSS_E_FLUSH_WRITES_TIMEOUT = 0x80042313;
        // VSS_E_HOLD_WRITES_TIMEOUT
        // Holding writes has timed out.
        private const uint VSS_E_HOLD_WRITES_TIMEOUT = 0x80042314;
        // VSS_E_UNEXPECTED_WRITER_ERROR
        // An unexpected writer error occurred.
        private const uint VSS_E_UNEXPECTED_WRITER_ERROR = 0x80042315;
        // VSS_E_SNAPSHOT_SET_IN_PROGRESS
        // A shadow copy of this volume is already in progress.
        private const uint VSS_E_SNAPSHOT_SET_IN_PROGRESS = 0x80042316;
        // VSS_E_MAXIMUM_NUMBER_OF_SNAPSHOTS_REACHED
        // The specified provider has reached the limit of concurrent snapshots, or this volume has reached the limit of concurrent snapshots.
        private const uint VSS_E_MAXIMUM_NUMBER_OF_SNAPSHOTS_REACHED = 0x80042317;
        // VSS_E_WRITER_INFRASTRUCTURE
        private const uint VSS_E_WRITER_INFRASTRUCTURE = 0x80042318;
        // VSS_E_WRITER_NOT_RESPONDING
        private const uint VSS_E_WRITER_NOT_RESPONDING = 0x80042319;
        // VSS_E_WRITER_ALREADY_SUBSCRIBED
        private const uint VSS_E_WRITER_ALREADY_SUBSCRIBED = 0x8004231A;
        // VSS_E_UNSUPPORTED_CONTEXT
        // The specified provider does not support the context. This includes trying to create a persistent shadow copy when only nonpersistent shadow copies are supported, or trying to create multivolume shadow copies when they are not supported.
        private const uint VSS_E_UNSUPPORTED_CONTEXT = 0x8004231B;

        // VSS_E_VOLUME_IN_USE
        // A shadow copy of this shadow copy cannot be created. 
        private const uint VSS_E_VOLUME_IN_USE = 0x8004231D;
        // VSS_E_MAXIMUM_DIFFAREA_ASSOCIATIONS_REACHED
        // The specified provider has reached its limit of disk areas associated with shadow copies.
        private const uint VSS_E_MAXIMUM_DIFFAREA_ASSOCIATIONS_REACHED = 0x8004231E;
        // VSS_E_INSUFFICIENT_STORAGE
        // The shadow copy provider had insufficient storage space to complete the operation.
        private const uint VSS_E_INSUFFICIENT_STORAGE = 0x8004231F;

        // VSS_E_NO_SNAPSHOTS_IMPORTED 
        private const uint VSS_E_NO_SNAPSHOTS_IMPORTED = 0x80042320;

        // VSS_S_SOME_SNAPSHOTS_NOT_IMPORTED
        private const uint VSS_S_SOME_SNAPSHOTS_NOT_IMPORTED = 0x00042320;


        private IVSS _vss = null;
        private Guid _moSnapshotSetID;
        private Guid _moSnapshotID;
        private string _msDeviceName;
        private bool _pause;

        /// <summary>
        /// Name of the newly created device
        /// </summary>
        public string DeviceName
        {
            get
            {
                return _msDeviceName;
            }
        }

        public event SnapshotCreateProgressEventHandler OnCreateProgress;

        /// <summary>
        /// Initializes a new instance of the <see cref="Snapshot"/> class.
        /// </summary>
        public Snapshot()
        {
            switch (OSDetector.GetWindowsVersion)
            {
                case OSVersion.WindowsXP:
                    _vss = new VSSXPClass();
                    break;
                case OSVersion.Windows2003Server:
                    _vss = new VSS2003Class();
                    break;
                case OSVersion.WindowsVista:
                    _vss = new VSSVistaClass();
                    break;
                default:
                    // Unsupported systems fail here, so no instance ever has a null _vss after
                    // construction.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Drops the COM wrapper and forces a collection so its finalizer releases the COM object
        /// now rather than later.
        /// </summary>
        public void Dispose()
        {
            if (_vss != null)
                _vss = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Makes the new snapshot.
        /// </summary>
        /// <param name="volume">The volume.</param>
        /// <returns></returns>
        public bool MakeNewSnapshot(string volume)
        {
            bool retval = false;
            try
            {
                // abort all existing snapshots
                if (Abort())
                {
                    // make new snapshot
                    if (MakeNewSnapshot(volume, out _moSnapshotSetID, out _moSnapshotID))
                    {
                        // get device name of new created snapshot
                        _msDeviceName = GetSnapshotDeviceName(_moSnapshotID);

                        retval = true;
                    }
                }
            }
            catch (Exception e)
            {
                DorbeVex.Common.SysLog.Error(e, "Error in Snapshot::MakeNewSnapshot() function");
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Makes the new snapshot.
        /// </summary>
        /// <param name="volume">The volume.</param>
        /// <param name="output_SnapShotSetID">The output_ snap shot set ID.</param>
        /// <param name="output_SnapShotID">The output_ snap shot ID.</param>
        /// <returns></returns>
        private bool MakeNewSnapshot(string volume, out Guid output_SnapShotSetID, out Guid output_SnapShotID)
        {
            bool retval = false;
            output_SnapShotSetID = Guid.Empty;
            output_SnapShotID = Guid.Empty;

            try
            {
                _pause = false;

                // start new snapshot set
                if (_vss.StartSnapshotSet(out output_SnapShotSetID) == true)
                {
                    // add logical drive to snapshot

                    if (_vss.AddToSnapshotSet(volume, Guid.Empty, out output_SnapShotSetID, out output_SnapShotID) == true)
                    {
                        IVssAsync moVssAsync;
                        // do snapshots

                        if (_vss.DoSnapshotSet(out moVssAsync) == true)
                        {
                            int pfStatus = 0;
                            // Polls every 500 ms while the async status is still pending; any
                            // other status ends the loop, and only finished counts as success.
                            while (pfStatus == 0 || pfStatus == VSS_S_ASYNC_PENDING)
                            {
                                // Pause holds the polling loop without stopping VSS itself.
                                while (_pause)
                                {
                                    System.Threading.Thread.Sleep(100);
                                }

                                int pnPercentDone = 0;
                                // Progress is reported to OnCreateProgress after every poll.
                                moVssAsync.QueryStatus(out pfStatus, ref pnPercentDone);
                                if (OnCreateProgress != null)
                                    OnCreateProgress(volume, pnPercentDone);
                                System.Threading.Thread.Sleep(500);
                            }

                            retval = pfStatus == VSS_S_ASYNC_FINISHED;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DorbeVex.Common.SysLog.Error(e, "Error in Snapshot::MakeNewSnapshot() function");
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Gets the name of the snapshot device.
        /// </summary>
        /// <param name="oSnapShotID">The o snap shot ID.</param>
        /// <returns></returns>
        private string GetSnapshotDeviceName(Guid oSnapShotID)
        {
            try
            {
                return _vss.GetSnapshotDeviceName(oSnapShotID);
            }
            catch (Exception e)
            {
                DorbeVex.Common.SysLog.Error(e, "Error in Snapshot::GetSnapshotDeviceName() function");
                return string.Empty;
            }
        }

        public void Pause()
        {
            _pause = true;
        }

        public void Resume()
        {
            _pause = false;
        }

        /// <summary>
        /// Aborts all snapshots in progress.
        /// </summary>
        /// <returns></returns>
        private bool Abort()
        {
            try
            {
                // Any exception is logged and reported as false, stopping MakeNewSnapshot.
                return _vss.AbortAllSnapshotsInProgress();
            }
            catch (Exception e)
            {
                DorbeVex.Common.SysLog.Error(e, "Error in Snapshot::Abort() function");
                return false;
            }
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            try
            {
                // Deletes by the set ID kept from the last MakeNewSnapshot; before any snapshot
                // this is Guid.Empty.
                return _vss.DeleteSnapshots(_moSnapshotSetID);
            }
            catch (Exception e)
            {
                DorbeVex.Common.SysLog.Error(e, "Error in Snapshot::Delete() function for snapshot with GUID = "
                    + _moSnapshotSetID.ToString());
                return false;
            }
        }
    }
}
