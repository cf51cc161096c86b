using System;
using DorbeVex.Api.Online;

namespace SOSLibrary.Recovery
{
    public class RecoveryErrorEventArgs : EventArgs
    {
        public RecoveryErrorType ErrorType { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A version being recovered: its key "vlist?delta", the name and folder it is written to,
    /// its version number and size in bytes, and how many of the versions are done.
    /// </summary>
    public class RecoveryItemEventArgs : EventArgs
    {
        public string Key { get; set; }
        public string FileName { get; set; }
        public int Version { get; set; }
        public long Size { get; set; }
        public string DesignationFolder { get; set; }
        public int ItemProcessed { get; set; }
        public int ItemTotal { get; set; }
    }

    public class RecoveryProgressEventArgs : EventArgs
    {
        public RecoveryProgressStep Step { get; set; }
        public RecoveryItemType ItemType { get; set; }
        public long ByteProcessed { get; set; }
        public long ByteTotal { get; set; }
        public int StepProcessed { get; set; }
        public int StepTotal { get; set; }
    }

    public class FinishRecoverEventArgs : EventArgs
    {
        public RecoverResult Result { get; set; }
    }
}
