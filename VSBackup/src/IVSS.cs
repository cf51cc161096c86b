/*
 * Abstracts the shadow copy steps: start a set, add a volume, run the set through an asynchronous
 * handle, read a device name, delete, and abort. IVssAsync lets the caller cancel, wait for or
 * poll that handle.
 */
using System;

namespace VSBackup
{
    public interface IVSS
    {
        bool StartSnapshotSet(out Guid pSnapshotSetId);
        bool AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotSetId, out Guid pSnapshotId);
        bool AbortAllSnapshotsInProgress();
        bool DeleteSnapshots(Guid SourceObjectId);
        string GetSnapshotDeviceName(Guid oSnapShotID);
        bool DoSnapshotSet(out IVssAsync ppAsync);
    }

    public interface IVssAsync
    {
        void Cancel();
        void QueryStatus(out int pHrResult, ref int pReserved);
        void Wait(uint dwMilliseconds);
    }
}
