namespace SOSLibrary.TreeView.RecoveryProviders
{
    /// <summary>
    /// A version found on the server, with the full path of its file.
    /// </summary>
    public class RecoveryInfo : VersionInfo
    {
        public string FullPath { get; set; }
    }
}
