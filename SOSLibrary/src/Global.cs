using DorbeVex.Common;
using SOSLibrary.SosClasses;

namespace SOSLibrary
{
    /// <summary>
    /// State of the running client: its server proxy and the signed-in user.
    /// </summary>
    public static class Global
    {
        public static IProxy Proxy { get; set; }

        /// <summary>
        /// The login of the last successful sign-in as the server spells it.
        /// </summary>
        public static string Login { get; set; }

        public static Account Account { get; set; }

        /// <summary>
        /// How many files the upload agent sends at once for the login: 7 on dial-up, 15 on
        /// cable (the default), more on a corporate line.
        /// </summary>
        public static int ReadNumberOfAsyncThreads(string login)
        {
            return DBManager.ExecuteScalar<int>("select nAsyncThreads from tbl_account where tUsername = ?", login);
        }

        public static void WriteNumberOfAsyncThreads(string login, int count)
        {
            DBManager.ExecuteNonQuery("update tbl_account set nAsyncThreads = ? where tUsername = ?", count, login);
        }
    }
}
