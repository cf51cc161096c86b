// Stand-in for the Volume Shadow Copy service: the shadow copies of the machine, shared by the VSS,
// VSS2003 and Vista helper stand-ins. A shadow copy's device is its volume itself: the volume name
// without its trailing separator, since a device name is followed by the path below the volume.
namespace Stubs.VSS
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One coordinator's snapshot set in preparation, and the shadow copies taken so far.
    /// </summary>
    internal class SnapshotSet
    {
        private const int VSS_E_OBJECT_NOT_FOUND = unchecked((int)0x80042308);

        /// <summary>Volume of each shadow copy taken, by snapshot id.</summary>
        private static readonly Dictionary<Guid, string> Volumes = new Dictionary<Guid, string>();
        /// <summary>Snapshot ids of each set taken, by set id.</summary>
        private static readonly Dictionary<Guid, List<Guid>> Sets = new Dictionary<Guid, List<Guid>>();

        private Guid _id = Guid.Empty;
        private readonly Dictionary<Guid, string> _pending = new Dictionary<Guid, string>();

        internal Guid Start()
        {
            _pending.Clear();
            return _id = Guid.NewGuid();
        }

        internal Guid Add(string volume)
        {
            Guid snapshot = Guid.NewGuid();
            _pending.Add(snapshot, volume);
            return snapshot;
        }

        internal void Abort()
        {
            _pending.Clear();
            _id = Guid.Empty;
        }

        /// <summary>
        /// Takes the shadow copies of the set in preparation; they exist until their set is deleted.
        /// </summary>
        internal void Take()
        {
            lock (Volumes)
            {
                foreach (KeyValuePair<Guid, string> snapshot in _pending)
                    Volumes.Add(snapshot.Key, snapshot.Value);
                Sets.Add(_id, new List<Guid>(_pending.Keys));
            }
            Abort();
        }

        internal static string Device(Guid snapshot)
        {
            lock (Volumes)
            {
                string volume;
                if (!Volumes.TryGetValue(snapshot, out volume))
                    throw new COMException("Snapshot not found.", VSS_E_OBJECT_NOT_FOUND);
                return volume.TrimEnd('\\', '/');
            }
        }

        /// <summary>
        /// Deletes a set's shadow copies and returns how many there were.
        /// </summary>
        internal static int Delete(Guid set)
        {
            lock (Volumes)
            {
                List<Guid> snapshots;
                if (!Sets.TryGetValue(set, out snapshots))
                    throw new COMException("Snapshot set not found.", VSS_E_OBJECT_NOT_FOUND);
                foreach (Guid snapshot in snapshots)
                    Volumes.Remove(snapshot);
                Sets.Remove(set);
                return snapshots.Count;
            }
        }
    }

    /// <summary>
    /// DoSnapshotSet takes the shadow copies before it returns, so its operation is finished.
    /// </summary>
    internal class FinishedAsync : global::VSS.IVssAsync, global::VSS2003.IVssAsync
    {
        private const int VSS_S_ASYNC_FINISHED = 0x0004230A;

        public void Cancel()
        {
        }

        public void QueryStatus(ref int pHrResult, ref int pReserved)
        {
            pHrResult = VSS_S_ASYNC_FINISHED;
        }

        public void Wait()
        {
        }

        public void Wait(uint dwMilliseconds)
        {
        }
    }
}
