/*
 * Stores and reads an account's live recovery folder mappings in tbl_LiveRecoveryConfig through
 * DBManager with positional ? parameters. SaveConfig replaces the stored rows by deleting and then
 * inserting each item. LoadConfig turns the rows back into LiveRecoveryConfig objects.
 */
using System;
using System.Collections.Generic;
using DorbeVex.Library.LiveRecovery;
using DorbeVex.Common;
using Stubs.OleDb;
using System.Data;

namespace DorbeVex.Data
{
    public class LiveRecoveryDataProvider : ILiveRecoveryDataProvider
    {
        #region ILiveRecoveryDataProvider Members

        public void SaveConfig(IList<LiveRecoveryConfig> configCollection)
        {
            Guard.AgainstNull(configCollection, "configCollection");
            // An empty list returns before the delete runs, so passing no items leaves the
            // account's stored rows untouched rather than clearing them.
            if (configCollection.Count == 0)
            {
                return;
            }

            // The delete is keyed only on the first item's AccountId. Items that carry a different
            // account are inserted without their old rows being removed.
            DBManager.ExecuteNonQuery("delete from tbl_LiveRecoveryConfig where account_id = ?", configCollection[0].AccountId);
            OleDbCommand cmd = new OleDbCommand("insert into tbl_LiveRecoveryConfig (account_id, localFolder, remoteFolder, remoteSystem) values (?,?,?,?)");
            OleDbParameter param1 = new OleDbParameter("account_id", OleDbType.BigInt);
            OleDbParameter param2 = new OleDbParameter("localFolder", OleDbType.VarWChar);
            OleDbParameter param3 = new OleDbParameter("remoteFolder", OleDbType.VarWChar);
            OleDbParameter param4 = new OleDbParameter("remoteSystem", OleDbType.VarWChar);
            // One command and its four parameters are reused for every item, with only the values
            // changing between inserts.
            foreach (LiveRecoveryConfig config in configCollection)
            {
                param1.Value = config.AccountId;
                param2.Value = config.LocalFolder;
                param3.Value = config.RemoteFolder;
                param4.Value = config.RemoteSystem;
                // DBManager receives the SQL text and the four values in placeholder order:
                // account_id, localFolder, remoteFolder, remoteSystem.
                DBManager.ExecuteNonQuery(cmd.CommandText, param1.Value, param2.Value, param3.Value, param4.Value);
            }

        }

        public List<LiveRecoveryConfig> LoadConfig(long accountId)
        {
            List<LiveRecoveryConfig> result = new List<LiveRecoveryConfig>();
            DataTable table = DBManager.GetDataTable("select * from tbl_LiveRecoveryConfig where account_id = ?", accountId);
            Guard.AgainstNull(table, "table");
            // An account with no rows gets an empty list, not null.
            foreach (DataRow row in table.Rows)
            {
                // AccountId is taken from the argument, not from the row. A DBNull folder or
                // system column becomes an empty string through ToString.
                LiveRecoveryConfig item = new LiveRecoveryConfig
                {
                    AccountId = accountId,
                    Id = Convert.ToInt64(row["Id"]),
                    LocalFolder = row["localFolder"].ToString(),
                    RemoteFolder = row["remoteFolder"].ToString(),
                    RemoteSystem = row["remoteSystem"].ToString()
                };
                result.Add(item);
            }

            return result;
        }

        #endregion
    }
}
