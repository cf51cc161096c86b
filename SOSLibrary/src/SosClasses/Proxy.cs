using System;
using System.Data;
using System.Linq;
using DorbeVex.Common;
using DorbeVex.Library.WSClientService;

namespace SOSLibrary.SosClasses
{
    public class Proxy : IProxy
    {
        /// <summary>
        /// Web requests from here on go through the proxy of the internet settings.
        /// </summary>
        public Proxy()
        {
            Settings.InternetSettings.ApplyProxy();
        }

        /// <summary>
        /// The computers that the account's stored files come from.
        /// </summary>
        public string[] GetComputersList(long accountId)
        {
            return new ClientService().GetVersions(accountId).Select(v => v.SysName).Distinct().ToArray();
        }

        /// <summary>
        /// The key "vlist?delta" of the stored version of the file from the system, as the
        /// recovery lists hold it; empty when there is no such version.
        /// </summary>
        public string GetFileMetadataFromDatabase(string login, string systemName, string path, int version)
        {
            StoredVersion found = new ClientService().GetVersions(new Account(login).id)
                .FirstOrDefault(v => v.SysName == systemName && v.ClientFname == path && v.Version == version);
            return found == null ? string.Empty : found.VlistPk + "?" + found.DeltaPk;
        }

        public DateTime GetLastOnlineBackupTime(string login)
        {
            DataTable history = DBManager.GetDataTable("select dCompleted from tbl_historymaster where tStatus = ? and tUsername = ? order by dCompleted desc", "Complete", login);
            return history == null ? DateTime.MaxValue : history.Rows.Count == 0 ? DateTime.MinValue : (DateTime)history.Rows[0][0];
        }
    }
}
