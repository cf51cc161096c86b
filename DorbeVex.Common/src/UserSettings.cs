using System.IO;

namespace DorbeVex.Common
{
    /// <summary>
    /// The upload agent's working folders for one user: a folder named after the user in each of
    /// the application's packages, temporary and cache folders.
    /// </summary>
    public class UserSettings
    {
        private readonly string userName;

        private UserSettings(string userName)
        {
            this.userName = userName;
        }

        public static UserSettings Load(string userName)
        {
            return new UserSettings(userName);
        }

        public string FolderPackages { get { return Path.Combine(AppSettings.PackagesPath, userName); } }
        public string FolderTemp { get { return Path.Combine(AppSettings.DefaultTempDir, userName); } }
        public string FolderCache { get { return Path.Combine(AppSettings.CachePath, userName); } }
    }
}
