// Stand-in for the online backup server (see AccountStore.cs): its store of file versions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DorbeVex.Library.WSClientService;

namespace DorbeVex.Web
{
    /// <summary>
    /// The stored versions of an account's files, in the account's folder beside accounts.txt:
    /// versions.txt, one version a line, "deltaPk vlistPk version size space dateClient sysName
    /// clientFname" separated by tabs, and the content of each version in the file named by its
    /// deltaPk.
    /// </summary>
    internal static class VersionStore
    {
        public static string Folder(long accountId)
        {
            return Path.Combine(AccountStore.Folder, accountId.ToString(CultureInfo.InvariantCulture));
        }

        private static string IndexFile(long accountId)
        {
            return Path.Combine(Folder(accountId), "versions.txt");
        }

        public static List<StoredVersion> Read(long accountId)
        {
            var versions = new List<StoredVersion>();
            if (!File.Exists(IndexFile(accountId)))
                return versions;
            foreach (string line in File.ReadAllLines(IndexFile(accountId)))
            {
                string[] f = line.Split('\t');
                versions.Add(new StoredVersion { DeltaPk = int.Parse(f[0]), VlistPk = int.Parse(f[1]), Version = int.Parse(f[2]),
                    Size = long.Parse(f[3]), Space = int.Parse(f[4]), DateClient = DateTime.Parse(f[5], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                    SysName = f[6], ClientFname = f[7] });
            }
            return versions;
        }

        /// <summary>
        /// Stores the content of contentFile as the next version of the file sysName/clientFname
        /// and returns that version.
        /// </summary>
        public static StoredVersion Add(long accountId, string sysName, string clientFname, long size, int space, DateTime dateClient, string contentFile)
        {
            List<StoredVersion> versions = Read(accountId);
            List<StoredVersion> older = versions.FindAll(v => v.SysName == sysName && v.ClientFname == clientFname);
            var version = new StoredVersion { SysName = sysName, ClientFname = clientFname, Size = size, Space = space, DateClient = dateClient,
                DeltaPk = versions.Select(v => v.DeltaPk).DefaultIfEmpty().Max() + 1,
                VlistPk = older.Count > 0 ? older[0].VlistPk : versions.Select(v => v.VlistPk).DefaultIfEmpty().Max() + 1,
                Version = older.Select(v => v.Version).DefaultIfEmpty().Max() + 1 };
            Directory.CreateDirectory(Folder(accountId));
            File.Copy(contentFile, ContentFile(accountId, version.DeltaPk), true);
            versions.Add(version);
            Write(accountId, versions);
            return version;
        }

        public static void Write(long accountId, List<StoredVersion> versions)
        {
            File.WriteAllLines(IndexFile(accountId), versions.Select(v => string.Join("\t", v.DeltaPk, v.VlistPk, v.Version, v.Size, v.Space,
                v.DateClient.ToString("o", CultureInfo.InvariantCulture), v.SysName, v.ClientFname)));
        }

        public static string ContentFile(long accountId, int deltaPk)
        {
            return Path.Combine(Folder(accountId), deltaPk.ToString(CultureInfo.InvariantCulture));
        }
    }
}
