using System.Runtime.InteropServices;

namespace DorbeVex.Api.Online.Recover
{
    /// <summary>
    /// Represents a file in backup repository.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("571705f7-0509-11e0-b88e-001d60af2322")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class RecoveryFileInfo : IRecoveryFileInfo
    {
        /// <summary>
        /// System identifier.
        /// </summary>
        private int fileVersionID;

        /// <summary>
        /// Gets or sets the system identifier.
        /// </summary>
        public int FileVersionID
        {
            // Zero until set; the doc comments on this field and SystemName appear swapped, so go
            // by the member names.
            get { return fileVersionID; }
            set { fileVersionID = value; }
        }
        
        /// <summary>
        /// Gets or sets the file version identifier.
        /// </summary>
        private string systemName;

        /// <summary>
        /// Gets or sets the file version identifier.
        /// </summary>
        public string SystemName
        {
            // Null until set; kept as given with no trimming or case change.
            get { return systemName; }
            set { systemName = value; }
        }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        private string filePath;

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        public string FilePath
        {
            // Stored exactly as given, with no normalization of separators or casing.
            get { return filePath; }
            set { filePath = value; }
        }
    }
}
