/*
 * Run fetches the account's stored versions once and indexes them by their "vlist?delta" key. It
 * then handles each requested key in order: it works out the target path, asks the override
 * callback if the file already exists, downloads the content and writes it. Start, progress, error
 * and success events are raised along the way. A failure on one item is reported and skipped and
 * leaves the result unchanged. Only a failed version list (FatalError) or an Abort answer
 * (Aborted) changes it, and Finish is raised once at the end in every case, carrying the value Run
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using DorbeVex.Api.Online;
using DorbeVex.Library.WSClientService;

namespace SOSLibrary.Recovery
{
    /// <summary>
    /// Downloads the chosen versions (keys "vlist?delta") of the account's files from the server
    /// and writes each to the recovery folder under its file name, or, with the original path
    /// included, under its full original path (so the root folder gives the original place).
    /// </summary>
    public class RecoveryProcessor : IRecoveryProcessor
    {
        /// <summary>
        /// Only its id is read, both for the version list and for each content download.
        /// </summary>
        private readonly Account account;
        /// <summary>
        /// Keys in the same "VlistPk?DeltaPk" form as the dictionary built in Run; entries are
        /// handled in list order, and null entries are reported as missing.
        /// </summary>
        private readonly StringCollection files;
        private readonly string recoveryPath;
        private readonly bool includeOriginalPath;
        /// <summary>
        /// Called only when the target file already exists; its answer decides whether to
        /// overwrite, skip this item or stop the whole run.
        /// </summary>
        private readonly OverrideFileHandler overrideFile;

        public RecoveryProcessor(Account account, StringCollection files, string recoveryPath, bool includeOriginalPath, OverrideFileHandler overrideFile)
        {
            this.account = account;
            this.files = files;
            this.recoveryPath = recoveryPath;
            this.includeOriginalPath = includeOriginalPath;
            this.overrideFile = overrideFile;
        }

        public event EventHandler<RecoveryErrorEventArgs> RecoveryError;
        public event EventHandler<RecoveryItemEventArgs> RecoveryItemStart;
        public event EventHandler<RecoveryItemEventArgs> RecoveryItemSuccess;
        public event EventHandler<RecoveryProgressEventArgs> RecoveryProgress;
        public event EventHandler<FinishRecoverEventArgs> Finish;

        /// <summary>
        /// FatalError when the server's list can't be had; a version that fails is reported by
        /// RecoveryError and the others go on.
        /// </summary>
        public RecoverResult Run()
        {
            // Stays Successfully unless the version list fails or the user aborts; item errors
            // only raise RecoveryError.
            RecoverResult result = RecoverResult.Successfully;
            var client = new ClientService();
            Dictionary<string, StoredVersion> versions = null;
            try
            {
                // Key example: VlistPk 7 and DeltaPk 12 give "7?12". ToDictionary throws on two
                // versions with the same key, so a duplicate lands in the catch below and also
                // ends the run as FatalError.
                versions = client.GetVersions(account.id).ToDictionary(v => v.VlistPk + "?" + v.DeltaPk);
            }
            catch (Exception ex)
            {
                OnError(RecoveryErrorType.WS, ex.Message);
                result = RecoverResult.FatalError;
            }
            // A null dictionary (the list failed) skips the whole loop, but Finish is still raised
            // below.
            for (int i = 0; versions != null && i < files.Count; i++)
            {
                StoredVersion version;
                // The null check keeps TryGetValue from throwing on a null key; a null or unknown
                // key only raises an error and the loop goes on.
                if (files[i] == null || !versions.TryGetValue(files[i], out version))
                {
                    OnError(RecoveryErrorType.General, files[i] + ": no such version on the server");
                    continue;
                }
                // Example: "C:\Data\a.txt" has root "C:\" (3 characters), giving "Data\a.txt", or
                // just "a.txt" without the original path. The root is stripped because
                // Path.Combine returns its second argument unchanged when that argument is rooted.
                string path = includeOriginalPath ? version.ClientFname.Substring(Path.GetPathRoot(version.ClientFname).Length) : Path.GetFileName(version.ClientFname);
                string target = Path.Combine(recoveryPath, path);
                // ItemProcessed is the zero-based index at start and becomes i + 1 only after a
                // successful write.
                var item = new RecoveryItemEventArgs { Key = files[i], FileName = Path.GetFileName(target), Version = version.Version, Size = version.Size,
                    DesignationFolder = Path.GetDirectoryName(target), ItemProcessed = i, ItemTotal = files.Count };
                RecoveryItemStart?.Invoke(this, item);
                // A missing target gets OverrideChoice, which, like any answer other than Abort or
                // Skip, lets the write go ahead.
                OverrideAction action = File.Exists(target) ? overrideFile(target) : OverrideAction.OverrideChoice;
                // Break leaves the remaining keys untouched; Finish still follows with Aborted.
                if (action == OverrideAction.Abort)
                {
                    result = RecoverResult.Aborted;
                    break;
                }
                if (action == OverrideAction.Skip)
                    continue;
                // Tracks how far the item got, so a failure is reported as Download before the
                // content arrives and as ReplaceFile after it.
                RecoveryErrorType stage = RecoveryErrorType.Download;
                try
                {
                    byte[] content = client.GetContent(account.id, version.DeltaPk);
                    OnProgress(RecoveryProgressStep.DownloadItem, content.Length, version.Size, 1);
                    stage = RecoveryErrorType.ReplaceFile;
                    // Needed when the original path is kept, because its subfolders do not exist
                    // under the recovery folder yet.
                    Directory.CreateDirectory(item.DesignationFolder);
                    File.WriteAllBytes(target, content);
                    OnProgress(RecoveryProgressStep.ReplaceItem, content.Length, version.Size, 2);
                }
                catch (Exception ex)
                {
                    // The item gets no success event and the run moves on to the next key.
                    OnError(stage, target + ": " + ex.Message);
                    continue;
                }
                item.ItemProcessed = i + 1;
                RecoveryItemSuccess?.Invoke(this, item);
            }
            // Raised on every path out of the loop, with the same value Run returns.
            Finish?.Invoke(this, new FinishRecoverEventArgs { Result = result });
            return result;
        }

        private void OnError(RecoveryErrorType type, string message)
        {
            RecoveryError?.Invoke(this, new RecoveryErrorEventArgs { ErrorType = type, Message = message });
        }

        /// <summary>
        /// The server keeps each version whole: it is downloaded (step 1 of 2), then written (step 2).
        /// </summary>
        private void OnProgress(RecoveryProgressStep step, long done, long total, int stepProcessed)
        {
            // ByteProcessed is the downloaded length and ByteTotal is the size the server lists,
            // so the two can differ when the content does not match that size.
            RecoveryProgress?.Invoke(this, new RecoveryProgressEventArgs { Step = step, ItemType = RecoveryItemType.OneFile,
                ByteProcessed = done, ByteTotal = total, StepProcessed = stepProcessed, StepTotal = 2 });
        }
    }
}
