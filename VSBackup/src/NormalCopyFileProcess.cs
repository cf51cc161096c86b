using System;
using System.Threading;

namespace VSBackup
{
    /// <summary>
    /// NormalCopyFileProcess uses CopyFileUtilities to copy files.
    /// </summary>
    public class NormalCopyFileProcess
    {
        /// <summary>
        /// Shared by all instances; when false the copy fails if the destination exists.
        /// </summary>
        public static bool OverrideExist = false;

        private string _source;
        private string _destination;
        private int _raiseCopyProgressMilisecondInterval;
        private DateTime _lastRaiseEvent = DateTime.MinValue;
        private bool _pause;
        private bool _cancel;

        /// <summary>
        /// Initializes a new instance of the <see cref="NormalCopyFileProcess"/> class.
        /// </summary>
        /// <param name="source">The source name.</param>
        /// <param name="destination">The destination name.</param>
        public NormalCopyFileProcess(string source, string destination)
        {
            _source = source;
            _destination = destination;
            // Default throttle for progress events, in milliseconds.
            _raiseCopyProgressMilisecondInterval = 100;
        }

        public int RaiseCopyProgressMilisecondInterval
        {
            get
            {
                return _raiseCopyProgressMilisecondInterval;

            }
            set
            {
                _raiseCopyProgressMilisecondInterval = value;
            }
        }

        /// <summary>
        /// Copies the file.
        /// </summary>
        public void CopyFile()
        {
            // Flags are reset on each copy, so a Cancel or Pause from an earlier run carries no
            // further.
            _pause = false;
            _cancel = false;

            CopyFileOptions options = OverrideExist ? CopyFileOptions.AllowDecryptedDestination : CopyFileOptions.AllowDecryptedDestination | CopyFileOptions.FailIfDestinationExists;

            CopyFileUtilities.CopyFile(_source, _destination, options, CopyFileCallbackMethod);
        }

        public void Pause()
        {
            _pause = true;
        }

        public void Resume()
        {
            _pause = false;
        }

        public void Cancel()
        {
            _cancel = true;
        }

        /// <summary>
        /// Called by CopyFileEx on the copying thread; returning Cancel stops the native copy and
        /// makes it fail.
        /// </summary>
        private CopyFileCallbackAction CopyFileCallbackMethod(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data)
        {
            if (_cancel)
                return CopyFileCallbackAction.Cancel;

            // Pause blocks inside the callback and polls every 100 ms, still honouring Cancel
            // while paused.
            while (_pause)
            {
                if (_cancel)
                    return CopyFileCallbackAction.Cancel;

                Thread.Sleep(100);
            }

            //  Sending notifications about copying
            if ((DateTime.Now - _lastRaiseEvent).TotalMilliseconds > _raiseCopyProgressMilisecondInterval)
            {
                // Sizes are sent in whole KB, e.g. 5,000,000 bytes gives 4882; the int cast limits
                // this to files under about 2 TB.
                OnCopyProgress(_source, _destination, (int)(totalBytesTransferred / 1024), (int)(totalFileSize / 1024));
                _lastRaiseEvent = DateTime.Now;
            }

            return CopyFileCallbackAction.Continue;
        }

        /// <summary>
        /// Occurs when [copy progress].
        /// </summary>
        public event CopyProgressEventHandler CopyProgress;

        /// <summary>
        /// Raises the <see cref="E:CopyProgress"/> event.
        /// </summary>
        /// <param name="oldFileName">Name of the old file.</param>
        /// <param name="newFileName">Name of the new file.</param>
        /// <param name="transferredKB">The transferred KB.</param>
        /// <param name="fileSizeKB">The file size KB.</param>
        protected void OnCopyProgress(string oldFileName, string newFileName, int transferredKB, int fileSizeKB)
        {
            if (CopyProgress != null)
                CopyProgress(oldFileName, newFileName, transferredKB, fileSizeKB);
        }
    }
}
