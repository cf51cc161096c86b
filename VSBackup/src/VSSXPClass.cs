/*
 * Implements IVSS on the VSS coordinator COM object, following the same steps as VSS2003Class but
 * against the VSS library's types. Exceptions are logged through SysLog and become false or
 * String.Empty. The set id from StartSnapshotSet is kept in _snapshotSetId because
 * AddToSnapshotSet gets only a snapshot id back, and DoSnapshotSet wraps the asynchronous handle
 * in AsyncXP.
 */
using System;
using DorbeVex.Common;
using VSS;

namespace VSBackup
{
    public class VSSXPClass: IVSS
    {
        #region IVSS Members

        private VSS.VSSCoordinatorClass _vss = new VSS.VSSCoordinatorClass();
        /// <summary>
        /// Stays Guid.Empty until StartSnapshotSet succeeds and is replaced by each later one, so
        /// AddToSnapshotSet on this instance reports the most recent set.
        /// </summary>
        private Guid _snapshotSetId = Guid.Empty;

        public bool StartSnapshotSet(out Guid pSnapshotSetId)
        {
            // Set first so the out value is defined, as Guid.Empty, when the coordinator call
            // throws.
            pSnapshotSetId = Guid.Empty;
            try
            {
                _vss.StartSnapshotSet(out pSnapshotSetId);
                _snapshotSetId = pSnapshotSetId;
                return true;
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSSXPClass::StartSnapshotSet() function");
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
                SysLog.Error(e, "Error in VSSXPClass::AddToSnapshotSet() function");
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
                SysLog.Error(e, "Error in VSSXPClass::AbortAllSnapshotsInProgress() function");
                return false;
            }
        }

        public bool DeleteSnapshots(Guid SourceObjectId)
        {
            try
            {
                Int32 pcDeletedSnapshots = 0;
                Guid pIFailedSnapshotId = Guid.Empty;

                // SourceObjectId is taken as a snapshot-set id. The call counts as a success only
                // if no failed snapshot id comes back, whatever the deleted count is.
                _vss.DeleteSnapshots(SourceObjectId, _VSS_OBJECT_TYPE.VSS_OBJECT_SNAPSHOT_SET, 1, out pcDeletedSnapshots, out pIFailedSnapshotId);
                return (pIFailedSnapshotId == Guid.Empty);
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSSXPClass::DeleteSnapshots() function");
                return false;
            }
        }

        public string GetSnapshotDeviceName(Guid oSnapShotID)
        {
            try
            {
                _VSS_SNAPSHOT_PROP oSnapProp;
                _vss.GetSnapshotProperties(oSnapShotID, out oSnapProp);
                // Only the device object name is kept from the properties; any failure returns
                // String.Empty.
                return oSnapProp.m_pwszSnapshotDeviceObject;
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSSXPClass::GetSnapshotDeviceName() function");
                return String.Empty;
            }
        }

        public bool DoSnapshotSet(out IVssAsync ppAsync)
        {
            ppAsync = null;
            try
            {
                VSS.IVssAsync oDoSnapShotSyncAsync;
                _vss.DoSnapshotSet(null, out oDoSnapShotSyncAsync);
                // Wrapping keeps callers on this project's IVssAsync instead of the VSS library's
                // type.
                ppAsync = new AsyncXP(oDoSnapShotSyncAsync);
                return true;
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSSXPClass::DoSnapshotSet() function");
                return false;
            }
        }

        #endregion

        private class AsyncXP : IVssAsync
        {
            private VSS.IVssAsync _asunc;

            public AsyncXP(VSS.IVssAsync asunc)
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
                // Zeroed because an out parameter is unassigned on entry and the wrapped
                // QueryStatus takes it by ref.
                pHrResult = 0;
                _asunc.QueryStatus(ref pHrResult, ref pReserved);
            }

            public void Wait(uint dwMilliseconds)
            {
                // The dwMilliseconds argument is not passed on; the wrapped Wait is called without
                // one.
                _asunc.Wait();
            }
            #endregion
        }
    }
}
