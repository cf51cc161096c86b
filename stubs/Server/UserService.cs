// Stand-in for the web-service proxy of the online server's user service: its web methods work
// on the account store of the server folder (AccountStore.cs) instead of calling the server.
using System;
using System.Linq;

namespace DorbeVex.Web.UserService
{
    public class UserService
    {
        /// <summary>
        /// The quota of a new account: 2 GB.
        /// </summary>
        private const long NewAccountQuotaInKb = 2 * 1024 * 1024;

        /// <summary>
        /// The account of userName (in any case) if password is its password; null otherwise.
        /// </summary>
        public UserAccount Authenticate(string userName, string password)
        {
            return AccountStore.Read().Find(a => IsNamed(a, userName) && a.Password == password);
        }

        /// <summary>
        /// Adds an active account with the quota of a new account.
        /// </summary>
        public ReturnCode CreateAccount(string firstName, string userName, string password, string emailID)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                return ReturnCode.InvalidParameters;
            var accounts = AccountStore.Read();
            if (accounts.Exists(a => IsNamed(a, userName)))
                return ReturnCode.UserNameAlreadyTaken;
            AccountStore.Add(new UserAccount { Id = accounts.Select(a => a.Id).DefaultIfEmpty().Max() + 1, Login = userName,
                Password = password, Status = "Active", QuotaInKb = NewAccountQuotaInKb });
            return ReturnCode.Success;
        }

        /// <summary>
        /// The address of the server that keeps userName's files: here, the account's folder.
        /// </summary>
        public string GetUserIp(string userName)
        {
            UserAccount account = AccountStore.Read().Find(a => IsNamed(a, userName));
            return account == null ? null : VersionStore.Folder(account.Id);
        }

        private static bool IsNamed(UserAccount account, string userName)
        {
            return string.Equals(account.Login, userName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
