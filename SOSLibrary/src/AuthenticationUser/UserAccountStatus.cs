namespace DorbeVex.Library.AuthenticationUser
{
    /// <summary>
    /// Status of an online account; only an active one may be used.
    /// </summary>
    public enum UserAccountStatus
    {
        Active,
        Expired,
        Locked,
        Cancelled,
        Inactive
    }
}
