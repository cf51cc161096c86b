using System;
using System.Net;
using DorbeVex.Common;
using DorbeVex.Web.UserService;
using SOSLibrary;

namespace DorbeVex.Library.AuthenticationUser
{
    /// <summary>
    /// Signs a user in with the user service.
    /// </summary>
    public static class AuthManager
    {
        /// <summary>
        /// Status of the account of the last OK sign-in.
        /// </summary>
        public static UserAccountStatus AccountStatus { get; private set; }

        /// <summary>
        /// OK when the server knows the login and password, whatever the account's status; the
        /// status goes to AccountStatus and the login as the server spells it to Global.Login.
        /// </summary>
        public static LoginResult Authentication(string login, string password)
        {
            UserAccount user;
            try
            {
                user = new UserService().Authenticate(login, password);
            }
            catch (WebException ex)
            {
                SysLog.Error(ex, "Authentication({0}) = LoginResult.NoServerResponse", login);
                return LoginResult.NoServerResponse;
            }
            if (user == null)
                return LoginResult.WrongUsernameOrPassword;
            AccountStatus = (UserAccountStatus)Enum.Parse(typeof(UserAccountStatus), user.Status, true);
            Global.Login = user.Login;
            return LoginResult.OK;
        }
    }
}
