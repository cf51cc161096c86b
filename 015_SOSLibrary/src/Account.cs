using System.Data;
using DorbeVex.Common;
using DorbeVex.Web.UserService;

namespace SOSLibrary
{
    /// <summary>
    /// A user's online account. What the server says of it is kept in the database
    /// (tbl_account), so that a program which knows only the login can read it too.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Reads the account from the user service and keeps it in the database.
        /// </summary>
        public Account(string login, string password)
        {
            UserAccount user = new UserService().Authenticate(login, password);
            if (DBManager.ExecuteNonQuery("update tbl_account set tUsername = ?, nSpaceKb = ? where id_account = ?", user.Login, user.QuotaInKb, user.Id) == 0)
                DBManager.ExecuteNonQuery("insert into tbl_account (id_account, tUsername, nSpaceKb) values (?, ?, ?)", user.Id, user.Login, user.QuotaInKb);
            Login = user.Login;
            id = user.Id;
            AvialableSpaceInKb = user.QuotaInKb;
        }

        /// <summary>
        /// The account as the last sign-in of this login kept it.
        /// </summary>
        public Account(string login)
        {
            DataRow row = DBManager.GetDataTable("select * from tbl_account where tUsername = ?", login).Rows[0];
            Login = (string)row["tUsername"];
            id = (long)row["id_account"];
            AvialableSpaceInKb = (long)row["nSpaceKb"];
        }

        public string Login { get; private set; }

        public long id { get; private set; }

        /// <summary>
        /// The account's online storage quota.
        /// </summary>
        public long AvialableSpaceInKb { get; private set; }
    }
}
