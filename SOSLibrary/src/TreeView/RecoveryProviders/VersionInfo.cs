using System;

namespace SOSLibrary.TreeView.RecoveryProviders
{
    /// <summary>
    /// One stored version of a file: its key "vlist?delta", upload date and size in bytes.
    /// </summary>
    public class VersionInfo
    {
        public string VlistPK { get; set; }
        public DateTime DateUpload { get; set; }
        public long Size { get; set; }
    }
}
