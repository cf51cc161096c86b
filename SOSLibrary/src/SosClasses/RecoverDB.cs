using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using DorbeVex.Common;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// The recovery data: the account's versions stored on the server, as the last refresh
    /// (RecoveryInfo.GrdService) wrote them to tbl_Recover.
    /// </summary>
    public static class RecoverDB
    {
        /// <summary>
        /// The days on which versions were backed up.
        /// </summary>
        public static DateTime[] GetBackupDates(Account account)
        {
            return DBManager.GetDataTable("select tDateClient from tbl_Recover where id_account = ?", account.id).Rows
                .Cast<DataRow>().Select(r => ((DateTime)r["tDateClient"]).Date).Distinct().ToArray();
        }

        /// <summary>
        /// The stored versions' sizes added up (each a whole number of KB).
        /// </summary>
        public static long GetTotalOnlineStorageUsedInBytes(Account account)
        {
            return DBManager.GetDataTable("select tSpace from tbl_Recover where id_account = ?", account.id).Rows
                .Cast<DataRow>().Sum(r => (int)r["tSpace"]) * 1024L;
        }

        /// <summary>
        /// The paths of the system's files that have a version in the filter's dates and sizes
        /// and match the LIKE pattern.
        /// </summary>
        public static StringCollection GetFilesForSystemFiltered(string systemName, long accountId, Filter filter, string likePattern)
        {
            var files = new StringCollection();
            foreach (DataRow row in DBManager.GetDataTable(@"select distinct tClientFname from tbl_Recover where id_account = ? and tSysName = ?
                and tDateClient >= ? and tDateClient <= ? and tClientFname like ? and tSpace >= ? and tSpace <= ? order by tClientFname",
                accountId, systemName, filter.FirstDate, filter.LastDate, likePattern, filter.MinSize, filter.MaxSize).Rows)
                files.Add((string)row["tClientFname"]);
            return files;
        }

        /// <summary>
        /// The file's versions, oldest first: nVer, tDateClient and tSpace (KB).
        /// </summary>
        public static DataTable GetFileVersions(string systemName, string filePath, long accountId)
        {
            return DBManager.GetDataTable("select nVer, tDateClient, tSpace from tbl_Recover where id_account = ? and tSysName = ? and tClientFname = ? order by nVer",
                accountId, systemName, filePath);
        }
    }
}
