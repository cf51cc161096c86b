using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOSLibrary.TreeView;

namespace CyveTix.Backup
{
    /// <summary>
    /// Counts the size of the ticked folders and files on a pool thread, file by file, so that
    /// the size counted so far can be read while it runs.
    /// </summary>
    public class CacheFileManager
    {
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
                foreach (string dir in dirs)
                    Count(provider, dir, true);
                foreach (string file in files)
                    Count(provider, file, false);
            });
        }

        private void Count(IDataProvider provider, string path, bool isDir)
        {
            if (stop)
                return;
            if (!isDir)
                Interlocked.Add(ref progress, provider.GetSize(path));
            else
            {
                foreach (string file in provider.GetFiles(path))
                    Count(provider, file, false);
                foreach (string dir in provider.GetDirs(path))
                    Count(provider, dir, true);
            }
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
