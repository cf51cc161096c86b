/*
 * Runs a recovery on the calling thread under a wait cursor, counting versions recovered through
 * RecoveryItemSuccess and collecting each RecoveryError message, then shows one summary box.
 * AskOverride goes to the processor, so for each file that already exists the user chooses to
 * replace it, keep it, or end the recovery.
 */
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using DorbeVex.Common;

namespace SOSLibrary.Recovery
{
    /// <summary>
    /// The recovery that the online recovery wizard starts.
    /// </summary>
    public static class RecoverStarter
    {
        /// <summary>
        /// Recovers the versions (keys "vlist?delta") to targetPath, asking before a file is
        /// replaced, then tells the user how many were recovered and what failed.
        /// </summary>
        public static void RecoverFiles(Account account, StringCollection files, string targetPath, bool includeOriginalPath)
        {
            var processor = new RecoveryProcessor(account, files, targetPath, includeOriginalPath, AskOverride);
            int recovered = 0;
            var errors = new StringBuilder();
            processor.RecoveryItemSuccess += (sender, e) => recovered++;
            // Each message starts on a new line, so the summary lists one failure per line; an
            // empty builder adds no text and selects the Information icon.
            processor.RecoveryError += (sender, e) => errors.AppendLine().Append(e.Message);
            Cursor.Current = Cursors.WaitCursor;
            processor.Run();
            Cursor.Current = Cursors.Default;
            MessageBox.Show(string.Format(Resources.MB_RecoverFiles_Finished, recovered, files.Count, targetPath) + errors,
                Settings.Application.ApplicationCaption, MessageBoxButtons.OK, errors.Length == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        private static OverrideAction AskOverride(string fileName)
        {
            switch (MessageBox.Show(string.Format(Resources.MB_RecoverFiles_Replace, fileName), Settings.Application.ApplicationCaption,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return OverrideAction.OverrideChoice;
                case DialogResult.No:
                    return OverrideAction.Skip;
                default:
                    // Cancel, or closing the box, maps to Abort, so no further versions are
                    // recovered.
                    return OverrideAction.Abort;
            }
        }
    }
}
