using System;
using System.IO;
using System.Linq;

namespace SOSLibrary.TreeView.FSProviders
{
    /// <summary>
    /// The local file system: the drives (on Linux "/" and the user's home), their folders and
    /// files. Links to folders are left out so that a walk never loops; what can't be read is
    /// shown empty.
    /// </summary>
    public class FSDataProvider : IDataProvider
    {
        public string[] GetRoots()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return new[] { "/", Environment.GetFolderPath(Environment.SpecialFolder.Personal) };
            return Directory.GetLogicalDrives();
        }

        public string[] GetDirs(string path)
        {
            return List(() => Directory.GetDirectories(path).Where(d => (File.GetAttributes(d) & FileAttributes.ReparsePoint) == 0));
        }

        public string[] GetFiles(string path)
        {
            return List(() => Directory.GetFiles(path));
        }

        public long GetSize(string file)
        {
            var info = new FileInfo(file);
            return info.Exists ? info.Length : 0;
        }

        private static string[] List(Func<System.Collections.Generic.IEnumerable<string>> list)
        {
            try
            {
                return list().OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToArray();
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return new string[0];
            }
        }
    }
}
