using System.Collections.Generic;

namespace SOSLibrary.TreeView.RecoveryProviders
{
    /// <summary>
    /// A file of the recovery tree with its versions, newest first.
    /// </summary>
    public class RecoverFileInfo
    {
        public IEnumerable<VersionInfo> Versions { get; set; }
    }
}
