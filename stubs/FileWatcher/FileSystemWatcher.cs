// Stand-in for the rename notice of the Windows FileSystemWatcher, which Mono 6.8 on Linux never
// gives: it reports a rename as Deleted of the old name and Created of the new one. A watcher of
// one file (Filter is the file's name) raises Renamed instead of Deleted when its folder still
// holds the file (the same inode) under another name.
using System.IO;
using System.Linq;
using Mono.Unix.Native;

namespace Stubs.FileWatcher
{
    public class FileSystemWatcher : System.IO.FileSystemWatcher
    {
        /// <summary>
        /// The watched file's inode, taken when watching starts and again at each change.
        /// </summary>
        private ulong inode;

        public FileSystemWatcher()
        {
            base.Changed += (s, e) => inode = Inode(e.FullPath);
            base.Created += (s, e) => inode = Inode(e.FullPath);
            base.Renamed += (s, e) => Renamed?.Invoke(this, e);
            base.Deleted += (s, e) =>
            {
                string name = inode == 0 || !Directory.Exists(Path) ? null : Directory.GetFiles(Path).FirstOrDefault(f => Inode(f) == inode);
                if (name == null)
                    Deleted?.Invoke(this, e);
                else
                    Renamed?.Invoke(this, new RenamedEventArgs(WatcherChangeTypes.Renamed, Path, System.IO.Path.GetFileName(name), e.Name));
            };
        }

        public new event FileSystemEventHandler Deleted;
        public new event RenamedEventHandler Renamed;

        public new bool EnableRaisingEvents
        {
            get { return base.EnableRaisingEvents; }
            set
            {
                inode = Inode(System.IO.Path.Combine(Path, Filter));
                base.EnableRaisingEvents = value;
            }
        }

        private static ulong Inode(string file)
        {
            Stat stat;
            return Syscall.stat(file, out stat) == 0 ? stat.st_ino : 0;
        }
    }
}
