namespace DorbeVex.Common.Exceptions {
    using System;

    /// <summary>
    /// Raised when the attempted to cancel delete folders failed
    /// </summary>
    public class BeginCancelDeleteFoldersException : Exception {
        /// <summary>
        /// Only the parameterless constructor exists, so Message is the default text. The process
        /// GUID and the call result travel in these properties.
        /// </summary>
        public string ProcessGuid { get; set; }

        public object MethodResult { get; set; }
    }

    /// <summary>
    /// Raised when the attempted to start delete folders failed
    /// </summary>
    public class BeginDeleteFoldersException : Exception {
        public string ProcessGuid { get; set; }

        public object MethodResult { get; set; }
    }

    /// <summary>
    /// Raised when the attempted to check delete folder failed
    /// </summary>
    public class CheckDeleteFolderException : Exception {
        /// <summary>
        /// Carries the folder path and the removed-file count alongside the call result.
        /// </summary>
        public object MethodResult { get; set; }

        public string FolderPath { get; set; }

        public int RemovedFilesCount { get; set; }
    }

    /// <summary>
    /// Raised when the attempted to get progress delete folders failed
    /// </summary>
    public class CheckDeleteFoldersException : Exception {
        public string ProcessGuid { get; set; }

        public object MethodResult { get; set; }
    }

    /// <summary>
    /// Raised when the delete file & folder is error
    /// </summary>
    public class DeleteFilesAndFoldersException : Exception {
        public string ProcessGuid { get; set; }

        public object MethodResult { get; set; }
    }
}
