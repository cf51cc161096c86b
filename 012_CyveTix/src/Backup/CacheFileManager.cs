using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOSLibrary.TreeView;

namespace CyveTix.Backup
{
    /// <summary>
    /// Counts the size of the ticked folders and files on a pool thread. The size of each ticked
    /// item is kept, so a count after a change reads the disk only for what is new.
    /// </summary>
    public class CacheFileManager
    {
        private readonly ConcurrentDictionary<string, long> sizes = new ConcurrentDictionary<string, long>();
        private Task task;
        private volatile bool stop;
        private long progress;

        public bool IsCalculating
        {
            get { return task != null && !task.IsCompleted; }
        }

        /// <summary>
        /// The size counted so far: the whole selection's once the count is done.
        /// </summary>
        public long GetSize()
        {
            return Interlocked.Read(ref progress);
        }

        public void Start(IDataProvider provider, string[] dirs, string[] files)
        {
            StopCalc();
            stop = false;
            progress = 0;
            task = Task.Run(() =>
            {
                foreach (string path in dirs.Concat(files))
                {
                    long size;
                    if (sizes.TryGetValue(path, out size))
                        Interlocked.Add(ref progress, size);
                    else
                    {
                        size = Count(provider, path, dirs.Contains(path));
                        if (stop)
                            return;
                        sizes[path] = size;
                    }
                }
            });
        }

        private long Count(IDataProvider provider, string path, bool isDir)
        {
            if (stop)
                return 0;
            if (!isDir)
            {
                long size = provider.GetSize(path);
                Interlocked.Add(ref progress, size);
                return size;
            }
            return provider.GetFiles(path).Sum(f => Count(provider, f, false)) + provider.GetDirs(path).Sum(d => Count(provider, d, true));
        }

        /// <summary>
        /// Stops the count without waiting for it.
        /// </summary>
        public void Stop()
        {
            stop = true;
        }

        public void StopCalc()
        {
            Stop();
            if (task != null)
                task.Wait();
        }
    }
}
