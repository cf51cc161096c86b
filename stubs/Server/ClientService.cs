// Stand-in for the web-service proxy of the online server's client service: its web methods work
// on the version store of the server folder (VersionStore.cs) instead of calling the server.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorbeVex.Library.WSClientService
{
    /// <summary>
    /// What an account has stored on the server, by the account's id.
    /// </summary>
    public class ClientService
    {
        /// <summary>
        /// Every stored version of the account's files, oldest first.
        /// </summary>
        public StoredVersion[] GetVersions(long accountId)
        {
            return Web.VersionStore.Read(accountId).ToArray();
        }

        /// <summary>
        /// The content of the version deltaPk as it was uploaded.
        /// </summary>
        public byte[] GetContent(long accountId, int deltaPk)
        {
            return File.ReadAllBytes(Web.VersionStore.ContentFile(accountId, deltaPk));
        }

        /// <summary>
        /// Deletes every version of the files vlistPks; returns how many versions went.
        /// </summary>
        public int DeleteFiles(long accountId, int[] vlistPks)
        {
            List<StoredVersion> versions = Web.VersionStore.Read(accountId);
            List<StoredVersion> deleted = versions.FindAll(v => vlistPks.Contains(v.VlistPk));
            foreach (StoredVersion version in deleted)
                File.Delete(Web.VersionStore.ContentFile(accountId, version.DeltaPk));
            versions.RemoveAll(deleted.Contains);
            Web.VersionStore.Write(accountId, versions);
            return deleted.Count;
        }

        /// <summary>
        /// The bytes the account's stored versions take, which count against its quota.
        /// </summary>
        public long GetUsedSpace(long accountId)
        {
            return Web.VersionStore.Read(accountId).Sum(v => v.Size);
        }
    }
}
