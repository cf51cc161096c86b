using System;
using System.Linq;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.Library.WSClientService;
using SOSLibrary.TreeView;

namespace SOSLibrary.Delete
{
    /// <summary>
    /// Deletes files of the signed-in account (Global.Account) from the server.
    /// </summary>
    public static class DeleteForm
    {
        /// <summary>
        /// After the user's yes, deletes every version of each file (one list of its vlist keys a
        /// file) on the server and from the recovery data; false when nothing was deleted.
        /// </summary>
        public static bool DeleteFiles(Form owner, StringCollectionCollection vlistKeys)
        {
            if (MessageBox.Show(owner, string.Format(Resources.MB_DeleteFiles_Confirm, vlistKeys.Count), Settings.Application.ApplicationCaption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            Account account = Global.Account;
            int[] vlists = vlistKeys.SelectMany(keys => keys.Cast<string>()).Select(int.Parse).ToArray();
            try
            {
                new ClientService().DeleteFiles(account.id, vlists);
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "DeleteFiles({0})", account.Login);
                MessageBox.Show(owner, ex.Message, Resources.MB_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            foreach (int vlist in vlists)
                DBManager.ExecuteNonQuery("delete from tbl_Recover where id_account = ? and tVlistpk = ?", account.id, vlist);
            return true;
        }
    }
}
