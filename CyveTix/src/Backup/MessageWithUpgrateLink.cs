/*
 * Shows the backup wizard's warning that the selection is larger than the account's space, in two
 * wordings, with an "Upgrade your account" action. ShowExceeded and ShowRunning only format byte
 * counts with ToSizeString and pass the text to Show, which binds the action to the account given
 * at construction.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.UI;
using SOSLibrary;

namespace CyveTix.Backup
{
    /// <summary>
    /// The backup wizard's message that the selection does not fit in the account, with a link
    /// that opens the account's upgrade page.
    /// </summary>
    public class MessageWithUpgrateLink
    {
        private readonly Account account;

        public MessageWithUpgrateLink(Account account)
        {
            this.account = account;
        }

        public void ShowExceeded(Form owner, long accountBytes, long selectedBytes)
        {
            Show(owner, string.Format("The selected data ({0}) is more than the space of your account ({1}). Please select less, or upgrade your account.",
                selectedBytes.ToSizeString(), accountBytes.ToSizeString()));
        }

        public void ShowRunning(Form owner, long accountBytes)
        {
            Show(owner, string.Format("The data selected is more than the space of your account ({0}). Please select less, or upgrade your account.",
                accountBytes.ToSizeString()));
        }

        private void Show(Form owner, string message)
        {
            // The action starts AppSettings.UrlUpgrade with the login as a query value.
            // Uri.EscapeDataString keeps characters such as spaces or & in the login from breaking
            // the query. account.Login is read when the action runs, not when the box opens.
            SOSMessageBox.Show(owner, message, Settings.Application.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, "Upgrade your account",
                (s, e) => Process.Start(AppSettings.UrlUpgrade + "?login=" + Uri.EscapeDataString(account.Login)));
        }
    }
}
