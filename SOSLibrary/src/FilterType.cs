namespace SOSLibrary
{
    /// <summary>
    /// How the account's file type mask (Account.CustomMask) applies to the backup.
    /// </summary>
    public enum FilterType
    {
        Off,
        Include,
        Exclude
    }
}
