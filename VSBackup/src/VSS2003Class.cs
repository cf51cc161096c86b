/*
 * Implements IVSS on the VSS2003 coordinator COM object. Every method catches any exception, logs
 * it through SysLog and reports failure as false or an empty string instead of throwing. The
 * coordinator's AddToSnapshotSet returns only a snapshot id, so the set id from StartSnapshotSet
 * is kept in _snapshotSetId and handed back from there. DoSnapshotSet wraps the coordinator's
 * asynchronous handle in Async2003, which passes Cancel, QueryStatus and Wait straight through.
 */
using System;
using DorbeVex.Common;
using VSS2003;

namespace VSBackup
{
    public class VSS2003Class : IVSS
    {
        private VSS2003.VSSCoordinatorClass _vss = new VSS2003.VSSCoordinatorClass();
        /// <summary>
        /// Guid.Empty until a StartSnapshotSet succeeds. AddToSnapshotSet reports this value as the
        /// set id, so it must follow StartSnapshotSet on the same instance.
        /// </summary>
        private Guid _snapshotSetId = Guid.Empty;

        #region IVSS Members

        public bool StartSnapshotSet(out Guid pSnapshotSetId)
        {
            // Assigned before the try because an out parameter must also be set on the catch path;
            // callers then get Guid.Empty on failure.
            pSnapshotSetId = Guid.Empty;
            try
            {
               _vss.StartSnapshotSet(out pSnapshotSetId);
               _snapshotSetId = pSnapshotSetId;
               return true; 
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSS2003Class::StartSnapshotSet() function");
                return false;
            }
        }

        public bool AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotSetId, out Guid pSnapshotId)
        {
             pSnapshotSetId = Guid.Empty;
             pSnapshotId = Guid.Empty;
            try
            {
                
                _vss.AddToSnapshotSet(pwszVolumeName, ProviderId, out pSnapshotId);
                pSnapshotSetId = _snapshotSetId;
                return true;
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSS2003Class::AddToSnapshotSet() function");
                return false;
            }
        }

        public bool AbortAllSnapshotsInProgress()
        {
            try
            {
                _vss.AbortAllSnapshotsInProgress();
                return true;
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSS2003Class::AbortAllSnapshotsInProgress() function");
                return false;
            }
        }

        public bool DeleteSnapshots(Guid SourceObjectId)
        {
            try
            {
                                Int32 pcDeletedSnapshots = 0;
				Guid pIFailedSnapshotId = Guid.Empty;

				// Deletes by the snapshot-set object type, so SourceObjectId is a set id. Success
				// means the coordinator named no failed snapshot; the deleted count is ignored.
				_vss.DeleteSnapshots (SourceObjectId, _VSS_OBJECT_TYPE.VSS_OBJECT_SNAPSHOT_SET, 1, out pcDeletedSnapshots, out pIFailedSnapshotId);
				return ( pIFailedSnapshotId == Guid.Empty);
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSS2003Class::DeleteSnapshots() function");
                return false;
            }
        }

        public string GetSnapshotDeviceName(Guid oSnapShotID)
        {
            try
            {
                _VSS_SNAPSHOT_PROP oSnapProp;
                 _vss.GetSnapshotProperties(oSnapShotID, out oSnapProp);
                // Only the device object string of the properties is used; any failure gives
                // String.Empty.
                return oSnapProp.m_pwszSnapshotDeviceObject;
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSS2003Class::GetSnapshotDeviceName() function");
                return String.Empty;
            }
        }

        public bool DoSnapshotSet(out IVssAsync ppAsync)
        {
            ppAsync = null;
            try
            {
                VSS2003.IVssAsync oDoSnapShotSyncAsync;
                _vss.DoSnapshotSet(null,out oDoSnapShotSyncAsync);
                // The handle is wrapped so that callers depend only on this project's IVssAsync,
                // not on the VSS2003 type.
                ppAsync = new Async2003(oDoSnapShotSyncAsync);
                return true;
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSS2003Class::DoSnapshotSet() function");
                return false;
            }
        }

        #endregion

        private class Async2003 : IVssAsync
        {
            private VSS2003.IVssAsync _asunc;

            public Async2003(VSS2003.IVssAsync asunc)
            {
                _asunc = asunc;
            }

            #region IVssAsync Members

            public void Cancel()
            {
                _asunc.Cancel();
            }

            public void QueryStatus(out int pHrResult, ref int pReserved)
            {
                // C# does not treat an out parameter as assigned on entry, so it is zeroed before
                // being passed by ref to the wrapped QueryStatus.
                pHrResult = 0;
                _asunc.QueryStatus(ref pHrResult, ref pReserved);
            }

            public void Wait(uint dwMilliseconds)
            {
                // The timeout is forwarded unchanged.
                _asunc.Wait(dwMilliseconds);
            }
            #endregion
        }
    }
}
