using System.Collections.Specialized;
using System.Data;
using DorbeVex.Common;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// The lists of what a login protects, in tbl_protect: files and folders that the online
    /// backup uploads, and files that live protect watches. Paths are kept in full.
    /// </summary>
    public static class ProtectListsService
    {
        private const int File = 0, Folder = 1, LiveFile = 2;

        public static StringCollection GetProtectFiles(string login)
        {
            return Get(login, File);
        }

        public static StringCollection GetProtectFolders(string login)
        {
            return Get(login, Folder);
        }

        public static StringCollection GetLiveProtectFiles(string login)
        {
            return Get(login, LiveFile);
        }

        public static void AddToProtectLists(string login, StringCollection files, StringCollection folders)
        {
            Add(login, files, File);
            Add(login, folders, Folder);
        }

        public static void RemoveFromProtectLists(string login, StringCollection files, StringCollection folders)
        {
            Remove(login, files, File);
            Remove(login, folders, Folder);
        }

        /// <summary>
        /// Live protect watches files only, so folders are not kept.
        /// </summary>
        public static void AddToLiveProtectLists(string login, StringCollection files, StringCollection folders)
        {
            Add(login, files, LiveFile);
        }

        public static void RemoveFromLiveProtectLists(string login, StringCollection files, StringCollection folders)
        {
            Remove(login, files, LiveFile);
        }

        private static StringCollection Get(string login, int type)
        {
            var paths = new StringCollection();
            foreach (DataRow row in DBManager.GetDataTable("select tFname from tbl_protect where tUsername = ? and nType = ? order by tFname", login, type).Rows)
                paths.Add((string)row[0]);
            return paths;
        }

        /// <summary>
        /// A path already in the list stays there once.
        /// </summary>
        private static void Add(string login, StringCollection paths, int type)
        {
            Remove(login, paths, type);
            foreach (string path in paths)
                DBManager.ExecuteNonQuery("insert into tbl_protect (tUsername, tFname, nType) values (?, ?, ?)", login, path, type);
        }

        private static void Remove(string login, StringCollection paths, int type)
        {
            foreach (string path in paths)
                DBManager.ExecuteNonQuery("delete from tbl_protect where tUsername = ? and tFname = ? and nType = ?", login, path, type);
        }
    }
}
