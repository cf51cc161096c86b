namespace SOSLibrary.RecoveryInfo
{
    /// <summary>
    /// How a refresh of the recovery data ended. GrdRunning: a refresh was running already.
    /// </summary>
    public enum RefreshDataResult
    {
        Success,
        UserCancel,
        GeneralError,
        GrdRunning,
        ServerNotFound
    }
}
