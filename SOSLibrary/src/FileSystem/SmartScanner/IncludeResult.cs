namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// Why ScanSettings.TryIncludeDirectory did not add a folder.
    /// </summary>
    public enum IncludeResult
    {
        ExistsAndIncluded,
        ParentIsIncluded,
        ExistsButExcluded,
        NotAllowed
    }
}
