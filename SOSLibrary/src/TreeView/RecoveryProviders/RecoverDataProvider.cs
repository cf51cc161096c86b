using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

namespace SOSLibrary.TreeView.RecoveryProviders
{
    /// <summary>
    /// The found versions as a tree: the files grouped by folder (a folder under the nearest
    /// folder above it that has files), each file with its versions, keyed "path?vlist?delta".
    /// </summary>
    public class RecoverDataProvider : IDataProvider
    {
        private RecoveryInfoCollection infos = new RecoveryInfoCollection();
        private List<string> folders = new List<string>();

        public void FillData(RecoveryInfoCollection infos)
        {
            this.infos = infos;
            folders = infos.Select(i => ProtectManager.Parent(i.FullPath)).Distinct().ToList();
        }

        public string[] GetRoots()
        {
            return GetDirs(null);
        }

        public string[] GetDirs(string path)
        {
            return folders.Where(f => Up(f) == path).OrderBy(f => f).ToArray();
        }

        /// <summary>
        /// A folder's files, or a file's versions.
        /// </summary>
        public string[] GetFiles(string path)
        {
            return infos.Where(i => ProtectManager.Parent(i.FullPath) == path).Select(i => i.FullPath).Distinct().OrderBy(f => f)
                .Concat(infos.Where(i => i.FullPath == path).Select(Key)).ToArray();
        }

        /// <summary>
        /// The size of a version, or of all a file's versions.
        /// </summary>
        public long GetSize(string file)
        {
            return infos.Where(i => i.FullPath == file || Key(i) == file).Sum(i => i.Size);
        }

        public RecoverFileInfo GetFileInfo(string file)
        {
            return new RecoverFileInfo { Versions = infos.Where(i => i.FullPath == file).OrderByDescending(i => i.DateUpload).ToArray() };
        }

        /// <summary>
        /// The keys "vlist?delta" of the ticked versions; a ticked file or folder gives all its versions.
        /// </summary>
        public StringCollection GetRecoverList(ProtectManager protectManager)
        {
            var list = new StringCollection();
            list.AddRange(Selected(protectManager).Select(i => i.VlistPK).ToArray());
            return list;
        }

        public long GetSelectedSize(ProtectManager protectManager)
        {
            return Selected(protectManager).Sum(i => i.Size);
        }

        private IEnumerable<RecoveryInfo> Selected(ProtectManager protectManager)
        {
            return infos.Where(i => protectManager.GetState(Key(i)) == CheckState.Checked);
        }

        private static string Key(RecoveryInfo info)
        {
            return info.FullPath + "?" + info.VlistPK;
        }

        private string Up(string folder)
        {
            string parent = ProtectManager.Parent(folder);
            while (parent != null && !folders.Contains(parent))
                parent = ProtectManager.Parent(parent);
            return parent;
        }
    }
}
