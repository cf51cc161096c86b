using System.Runtime.InteropServices;

namespace DorbeVex.Api.Online.Backup
{
    /// <summary>
    /// The detailes about the current or the last bakup.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("571705ee-0509-11e0-b88e-001d60af2322")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OnlineBackupDetails : IOnlineBackupDetails
    {
        ///<summary>Gets or sets the count of processed files.</summary>
        private int filesProcessed;

        /// <summary>
        /// Gets or sets the count of processed files.
        /// </summary>
        public int FilesProcessed
        {
            // Plain storage with no range check; a COM caller can read the count while another
            // caller sets it, so it is not kept in step with FilesTotal.
            get { return filesProcessed; }
            set { filesProcessed = value; }
        }

        ///<summary>Gets or sets the total files for the backup.</summary>
        private int filesTotal;

        /// <summary>
        /// Gets or sets the total files for the backup.
        /// </summary>
        public int FilesTotal
        {
            // No check ties this to FilesProcessed, so a value below the processed count is
            // accepted as is.
            get { return filesTotal; }
            set { filesTotal = value; }
        }

        ///<summary>Gets or sets the number of files in the backup.</summary>
        private int filesInBackup;

        /// <summary>
        /// Gets or sets the number of files in the backup.
        /// </summary>
        public int FilesInBackup
        {
            get { return filesInBackup; }
            set { filesInBackup = value; }
        }

        ///<summary>Gets or sets the number of confirmed files.</summary>
        private int filesConfirmed;

        /// <summary>
        /// Gets or sets the number of confirmed files.
        /// </summary>
        public int FilesConfirmed
        {
            get { return filesConfirmed; }
            set { filesConfirmed = value; }
        }

        ///<summary>Gets or sets the current file processed.</summary>
        private string currentFileProcessed;

        /// <summary>
        /// Gets or sets the current file processed.
        /// </summary>
        public string CurrentFileProcessed
        {
            // Null until set; COM callers see an empty string or null depending on their
            // marshaling, so a check for either is needed.
            get { return currentFileProcessed; }
            set { currentFileProcessed = value; }
        }

        ///<summary>Gets or sets the processing step.</summary>
        private string processingStep;

        /// <summary>
        /// Gets or sets the processing step.
        /// </summary>
        public string ProcessingStep
        {
            get { return processingStep; }
            set { processingStep = value; }
        }

        ///<summary>Gets or sets the current uploading package description.</summary>
        private string currentPackageTransferred;

        /// <summary>
        /// Gets or sets the current uploading package description.
        /// </summary>
        public string CurrentPackageTransferred
        {
            get { return currentPackageTransferred; }
            set { currentPackageTransferred = value; }
        }

        ///<summary>Gets or sets the size of the current uploading package.</summary>
        private long sizeOfCurrentPackage;

        /// <summary>
        /// Gets or sets the size of the current uploading package.
        /// </summary>
        public long SizeOfCurrentPackage
        {
            // Compare this with KBytesOfCurrentPackageTrasferred only after converting to the same
            // unit, because that field counts kilobytes.
            get { return sizeOfCurrentPackage; }
            set { sizeOfCurrentPackage = value; }
        }

        ///<summary>Gets or sets the kbytes transferred by current uploading package.</summary>
        private long kBytesOfCurrentPackageTrasferred;

        /// <summary>
        /// Gets or sets the kbytes transferred by current uploading package.
        /// </summary>
        public long KBytesOfCurrentPackageTrasferred
        {
            // Counts kilobytes, not bytes, so a progress fraction needs a factor of 1024 against a
            // byte size, e.g. 512 KB of a 1048576-byte package is half done.
            get { return kBytesOfCurrentPackageTrasferred; }
            set { kBytesOfCurrentPackageTrasferred = value; }
        }
   
        /// <summary>
        /// A public parameterless constructor is needed so COM clients can create the class with
        /// the registered GUID.
        /// </summary>
        public OnlineBackupDetails() { }
    }
}
