using System.Data;
using DorbeVex.Common;
using DorbeVex.Web.UserService;

namespace SOSLibrary
{
    /// <summary>
    /// A user's online account. What the server says of it is kept in the database
    /// (tbl_account), so that a program which knows only the login can read it too; so are the
    /// account's backup options.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Reads the account from the user service and keeps it in the database, with the
        /// password the upload agent signs in with.
        /// </summary>
        public Account(string login, string password)
        {
            UserAccount user = new UserService().Authenticate(login, password);
            if (DBManager.ExecuteNonQuery("update tbl_account set tUsername = ?, nSpaceKb = ?, tPassword = ? where id_account = ?", user.Login, user.QuotaInKb, password, user.Id) == 0)
                DBManager.ExecuteNonQuery("insert into tbl_account (id_account, tUsername, nSpaceKb, tPassword) values (?, ?, ?, ?)", user.Id, user.Login, user.QuotaInKb, password);
            Read(user.Login);
        }

        /// <summary>
        /// The account as the last sign-in of this login kept it.
        /// </summary>
        public Account(string login)
        {
            Read(login);
        }

        private void Read(string login)
        {
            DataRow row = DBManager.GetDataTable("select * from tbl_account where tUsername = ?", login).Rows[0];
            Login = (string)row["tUsername"];
            id = (long)row["id_account"];
            AvialableSpaceInKb = (long)row["nSpaceKb"];
            CustomMask = (string)row["tCustomMask"];
            EmailAddress = (string)row["tEmailAddress"];
            SummaryEmailReport = (bool)row["bSummaryEmailReport"];
            FileTypeFilter = (FilterType)(int)row["nFileTypeFilter"];
            RecoveryPath = row["tRecoveryPath"] as string ?? AppSettings.DefaultRecoveryFolder;
        }

        public string Login { get; private set; }

        public long id { get; private set; }

        /// <summary>
        /// The account's online storage quota.
        /// </summary>
        public long AvialableSpaceInKb { get; private set; }

        /// <summary>
        /// The file types that FileTypeFilter includes or excludes.
        /// </summary>
        public string CustomMask { get; set; }

        /// <summary>
        /// Where the backup summary is sent when SummaryEmailReport is set.
        /// </summary>
        public string EmailAddress { get; set; }

        public bool SummaryEmailReport { get; set; }

        public FilterType FileTypeFilter { get; set; }

        /// <summary>
        /// The folder recovered files go to by default.
        /// </summary>
        public string RecoveryPath { get; set; }

        /// <summary>
        /// Keeps the backup options in the database.
        /// </summary>
        public void Update()
        {
            DBManager.ExecuteNonQuery("update tbl_account set tCustomMask = ?, tEmailAddress = ?, bSummaryEmailReport = ?, nFileTypeFilter = ?, tRecoveryPath = ? where id_account = ?",
                CustomMask, EmailAddress, SummaryEmailReport, (int)FileTypeFilter, RecoveryPath, id);
        }
    }
}
