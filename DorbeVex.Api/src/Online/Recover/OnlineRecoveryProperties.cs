using System;
using System.Runtime.InteropServices;

namespace DorbeVex.Api.Online.Recover
{
    /// <summary>
    /// Defines a filters which should be applied on search results.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("571705f5-0509-11e0-b88e-001d60af2322")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OnlineRecoveryProperties : IOnlineRecoveryProperties
    {
        /// <summary>
        /// Gets or sets the condition.
        /// </summary>
        private string condition;

        /// <summary>
        /// Gets or sets the condition on which to search.
        /// </summary>
        public string Condition
        {
            // Null by default, unlike Extension and FileNameTemplate, so a search that reads it
            // must allow for null.
            get { return condition; }
            set { condition = value; }
        }

        /// <summary>
        /// Gets or sets the file size condition.
        /// </summary>
        private int sizeKB;

        /// <summary>
        /// Gets or sets the file size condition.
        /// </summary>
        public int SizeKB
        {
            // Zero by default, so zero cannot be told apart from a size condition that was never
            // set.
            get { return sizeKB; }
            set { sizeKB = value; }
        }

        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        private string extension = ".*";

        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        public string Extension
        {
            // Defaults to ".*" so a search built from a fresh instance matches every extension
            // rather than none.
            get { return extension; }
            set { extension = value; }
        }

        /// <summary>
        /// Gets or sets the file name template.
        /// </summary>
        private string fileNameTemplate = "";

        /// <summary>
        /// Gets or sets the file name template.
        /// </summary>
        public string FileNameTemplate
        {
            // Defaults to an empty string rather than null, so it can be joined into a pattern
            // without a null check.
            get { return fileNameTemplate; }
            set { fileNameTemplate = value; }
        }

        /// <summary>
        /// Gets or sets the backup date.
        /// </summary>
        private DateTime backupDate;

        /// <summary>
        /// Gets or sets the backup date.
        /// </summary>
        public DateTime BackupDate
        {
            // Defaults to DateTime.MinValue when unset, which a search should treat as no date
            // given.
            get { return backupDate; }
            set { backupDate = value; }
        }
    }
}
