using System.Collections.Specialized;
using System.Linq;
using DorbeVex.Common;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// The file manager's protect menu: it works on the protect lists of the user who signed in
    /// last on this computer.
    /// </summary>
    public static class RightClick
    {
        /// <summary>
        /// Adds the folders and files to the protect lists; false when nobody has signed in here.
        /// </summary>
        public static bool Protect(StringCollection folderList, StringCollection fileList)
        {
            if (string.IsNullOrEmpty(Settings.Session.LastLogin))
                return false;
            ProtectListsService.AddToProtectLists(Settings.Session.LastLogin, fileList, folderList);
            return true;
        }

        /// <summary>
        /// The protected folders, then the protected files, one path a line.
        /// </summary>
        public static string GetProtectedFilesList()
        {
            string login = Settings.Session.LastLogin;
            return string.Join("\n", ProtectListsService.GetProtectFolders(login).Cast<string>().Concat(ProtectListsService.GetProtectFiles(login).Cast<string>()));
        }
    }
}
