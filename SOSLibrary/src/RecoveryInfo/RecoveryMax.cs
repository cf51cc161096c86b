using System;
using System.Data;
using DorbeVex.Common;

namespace SOSLibrary.RecoveryInfo
{
    /// <summary>
    /// When the account's recovery data was last refreshed in full.
    /// </summary>
    public class RecoveryMax
    {
        private DataTable refreshed;

        public void Load(Account account)
        {
            refreshed = DBManager.GetDataTable("select dRefreshed from tbl_RecoverMax where id_account = ?", account.id);
        }

        /// <summary>
        /// False when no refresh of the account's recovery data has finished since the last one began.
        /// </summary>
        public bool GetLastRecoveryDate(out DateTime date)
        {
            date = refreshed.Rows.Count == 0 ? DateTime.MinValue : (DateTime)refreshed.Rows[0]["dRefreshed"];
            return refreshed.Rows.Count != 0;
        }
    }
}
