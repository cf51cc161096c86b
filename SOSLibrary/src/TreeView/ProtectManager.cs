using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

namespace SOSLibrary.TreeView
{
    /// <summary>
    /// The ticked folders and files of a tree. A ticked folder covers everything under it; a key
    /// "file?version" is a version under its file. Children come from the DataProvider.
    /// </summary>
    public class ProtectManager
    {
        private static readonly char[] Separators = { '\\', '/' };

        private readonly StringCollection dirs = new StringCollection();
        private readonly StringCollection files = new StringCollection();

        public IDataProvider DataProvider { get; set; }

        /// <summary>
        /// When all the children of a node are ticked, the node itself is ticked in their place,
        /// up to the top (a recovery tree; a protected folder also takes files added later, so
        /// the file tree leaves it off).
        /// </summary>
        public bool RecursiveTop { get; set; }

        public StringCollection ProtectedDirs
        {
            get { return Sorted(dirs); }
        }

        public StringCollection ProtectedFiles
        {
            get { return Sorted(files); }
        }

        /// <summary>
        /// The ticked files in the order they were ticked.
        /// </summary>
        public StringCollection ProtectedFilesNotSorted
        {
            get { return files; }
        }

        public void AddProtectDir(string dir)
        {
            Add(dirs, dir);
        }

        public void AddProtectFile(string file)
        {
            Add(files, file);
        }

        /// <summary>
        /// Unticks a node and all under it. Under a ticked folder, the folder gives way to its
        /// other children along the way down.
        /// </summary>
        public void Remove(string path)
        {
            Drop(path);
            string top = dirs.Cast<string>().Concat(files.Cast<string>()).FirstOrDefault(p => IsUnder(path, p));
            if (top == null)
                return;
            dirs.Remove(top);
            files.Remove(top);
            for (string node = top; node != null && node != path; )
            {
                string next = null;
                foreach (string dir in DataProvider.GetDirs(node))
                    if (dir == path || IsUnder(path, dir)) next = dir; else dirs.Add(dir);
                foreach (string file in DataProvider.GetFiles(node))
                    if (file == path || IsUnder(path, file)) next = file; else files.Add(file);
                node = next;
            }
        }

        /// <summary>
        /// Checked when the node or a folder above it is ticked, Indeterminate when something
        /// under it is.
        /// </summary>
        public CheckState GetState(string path)
        {
            var all = dirs.Cast<string>().Concat(files.Cast<string>());
            if (all.Any(p => p == path || IsUnder(path, p)))
                return CheckState.Checked;
            return all.Any(p => IsUnder(p, path)) ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        /// <summary>
        /// The size in bytes of all that is ticked.
        /// </summary>
        public long GetSize()
        {
            return files.Cast<string>().Sum(f => DataProvider.GetSize(f)) + dirs.Cast<string>().Sum(d => DirSize(d));
        }

        private long DirSize(string dir)
        {
            return DataProvider.GetFiles(dir).Sum(f => DataProvider.GetSize(f)) + DataProvider.GetDirs(dir).Sum(d => DirSize(d));
        }

        private void Add(StringCollection list, string path)
        {
            // An empty entry (LocalWizardSummary splits an empty list into one) is no path.
            if (string.IsNullOrEmpty(path) || GetState(path) == CheckState.Checked)
                return;
            Drop(path);
            list.Add(path);

            if (!RecursiveTop)
                return;
            // The node above is the nearest folder up whose children hold the path.
            for (string parent = Parent(path); parent != null; parent = Parent(parent))
            {
                string[] children = DataProvider.GetDirs(parent).Concat(DataProvider.GetFiles(parent)).ToArray();
                if (!children.Contains(path))
                    continue;
                if (children.All(c => GetState(c) == CheckState.Checked))
                    Add(path.IndexOf('?') > 0 ? files : dirs, parent);
                return;
            }
        }

        /// <summary>
        /// Forgets the node and all under it.
        /// </summary>
        private void Drop(string path)
        {
            foreach (StringCollection list in new[] { dirs, files })
                foreach (string p in list.Cast<string>().ToArray())
                    if (p == path || IsUnder(p, path))
                        list.Remove(p);
        }

        private static bool IsUnder(string path, string top)
        {
            return top.Length > 0 && path.Length > top.Length && path.StartsWith(top, StringComparison.Ordinal) &&
                   ("\\/?".IndexOf(top[top.Length - 1]) >= 0 || "\\/?".IndexOf(path[top.Length]) >= 0);
        }

        /// <summary>
        /// The folder of a path, the file of a version key, null at the top.
        /// </summary>
        internal static string Parent(string path)
        {
            int i = path.IndexOf('?');
            if (i < 0)
                i = path.TrimEnd(Separators).LastIndexOfAny(Separators);
            return i > 0 ? path.Substring(0, i) : null;
        }

        private static StringCollection Sorted(StringCollection list)
        {
            var sorted = new StringCollection();
            sorted.AddRange(list.Cast<string>().OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToArray());
            return sorted;
        }
    }
}
