// Stand-in for the online backup server, which can't be had here: the web-service proxy classes
// of its services work on a folder (setting ServerFolder of SStorage.exe.config, relative to the
// application folder) instead of calling it. This file is its account database.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using DorbeVex.Common;

namespace DorbeVex.Web
{
    /// <summary>
    /// The server's accounts: accounts.txt in the server folder, one account a line,
    /// "id login password status quotaKb" separated by blanks (status: Active, Expired, Locked,
    /// Cancelled or Inactive); lines starting with # are comments. An account's stored files go
    /// in the folder named by its id beside that file.
    /// </summary>
    internal static class AccountStore
    {
        public static string Folder
        {
            get { return Path.Combine(Services.SOSApplicationPath, AppSettings.GetSettings("ServerFolder")); }
        }

        private static string FileName
        {
            get { return Path.Combine(Folder, "accounts.txt"); }
        }

        /// <summary>
        /// A missing server folder fails as an unreachable server does.
        /// </summary>
        public static List<UserService.UserAccount> Read()
        {
            if (!Directory.Exists(Folder))
                throw new WebException("The server can't be reached: no folder " + Folder);
            var accounts = new List<UserService.UserAccount>();
            foreach (string line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
            {
                string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0 || fields[0].StartsWith("#"))
                    continue;
                accounts.Add(new UserService.UserAccount { Id = long.Parse(fields[0]), Login = fields[1], Password = fields[2], Status = fields[3], QuotaInKb = long.Parse(fields[4]) });
            }
            return accounts;
        }

        public static void Add(UserService.UserAccount account)
        {
            string text = File.Exists(FileName) ? File.ReadAllText(FileName) : string.Empty;
            // A last line written without its line break (by hand, say) first gets one.
            File.AppendAllText(FileName, string.Format("{0}{1} {2} {3} {4} {5}{6}", text.Length > 0 && !text.EndsWith("\n") ? Environment.NewLine : string.Empty,
                account.Id, account.Login, account.Password, account.Status, account.QuotaInKb, Environment.NewLine));
        }
    }
}
