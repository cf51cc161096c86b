namespace SOSLibrary.TreeView.FSProviders
{
    /// <summary>
    /// How a drive connects: SILENT asks the user nothing.
    /// </summary>
    public enum CONNECT
    {
        SILENT
    }
}
