namespace DorbeVex.Library.LiveRecovery
{
    /// <summary>
    /// One live recovery pair of an account: a local folder and a remote system's folder.
    /// </summary>
    public class LiveRecoveryConfig
    {
        public long Id { get; set; }
        public long AccountId { get; set; }
        public string LocalFolder { get; set; }
        public string RemoteFolder { get; set; }
        public string RemoteSystem { get; set; }
    }
}
