// Stand-in for the VSS2003 coordinator interop (Windows Server 2003's Volume Shadow Copy
// service), over Stubs.VSS.SnapshotSet: a shadow copy's device is its volume itself.
namespace VSS2003
{
    using System;
    using Stubs.VSS;

    public enum _VSS_OBJECT_TYPE
    {
        VSS_OBJECT_SNAPSHOT_SET = 2
    }

    public struct _VSS_SNAPSHOT_PROP
    {
        public string m_pwszSnapshotDeviceObject;
    }

    public interface IVssAsync
    {
        void Cancel();
        void QueryStatus(ref int pHrResult, ref int pReserved);
        void Wait(uint dwMilliseconds);
    }

    public class VSSCoordinatorClass
    {
        private readonly SnapshotSet _set = new SnapshotSet();

        public void StartSnapshotSet(out Guid pSnapshotSetId)
        {
            pSnapshotSetId = _set.Start();
        }

        /// <summary>
        /// ProviderId is ignored here. The real coordinator uses it to choose the shadow copy
        /// provider, and lets the service choose when it is empty.
        /// </summary>
        public void AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotId)
        {
            pSnapshotId = _set.Add(pwszVolumeName);
        }

        public void AbortAllSnapshotsInProgress()
        {
            _set.Abort();
        }

        public void DoSnapshotSet(object pCallback, out IVssAsync ppAsync)
        {
            _set.Take();
            ppAsync = new FinishedAsync();
        }

        public void GetSnapshotProperties(Guid SnapshotId, out _VSS_SNAPSHOT_PROP pProp)
        {
            pProp = new _VSS_SNAPSHOT_PROP { m_pwszSnapshotDeviceObject = SnapshotSet.Device(SnapshotId) };
        }

        public void DeleteSnapshots(Guid SourceObjectId, _VSS_OBJECT_TYPE eSourceObjectType, int bForceDelete, out int plDeletedSnapshots, out Guid pNondeletedSnapshotID)
        {
            plDeletedSnapshots = SnapshotSet.Delete(SourceObjectId);
            pNondeletedSnapshotID = Guid.Empty;
        }
    }
}
