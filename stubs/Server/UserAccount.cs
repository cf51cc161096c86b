// Stand-in for the data type of the online server's user service (see UserService.cs).
namespace DorbeVex.Web.UserService
{
    /// <summary>
    /// An account as the user service returns it.
    /// </summary>
    public class UserAccount
    {
        public long Id { get; set; }
        public string Login { get; set; }
        /// <summary>Active, Expired, Locked, Cancelled or Inactive.</summary>
        public string Status { get; set; }
        public long QuotaInKb { get; set; }
        internal string Password { get; set; }
    }
}
