using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using DorbeVex.Common.Logging;

namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// Walks the folders the settings name on a background thread and sorts each file into the
    /// accumulator whose extensions and sizes it matches. Progress and ScanComplete reach the
    /// owner's thread through owner.BeginInvoke; ScanStarted is raised by ScanStart itself.
    /// </summary>
    public class SmartScanner
    {
        private readonly ScanSettings settings;
        private readonly ISynchronizeInvoke owner;
        private readonly ILog log = LogManager.GetLog<SmartScanner>();

        public SmartScanner(ScanSettings settings, ISynchronizeInvoke owner)
        {
            this.settings = settings;
            this.owner = owner;
        }

        public event EventHandler ScanStarted;

        /// <summary>
        /// Raised when the last running scan has walked all its folders (not when it is stopped).
        /// </summary>
        public event EventHandler ScanComplete;

        public bool IsScanning
        {
            get { return settings.Accumulators().Any(accumulator => accumulator.Scan != null); }
        }

        /// <summary>
        /// Enables the accumulators, drops their earlier results and scans for them.
        /// </summary>
        public void ScanStart(SmartScannerAccumulator[] accumulators, Action<SmartScannerAccumulator> progress)
        {
            bool started = !IsScanning;
            object scan = new object();
            foreach (SmartScannerAccumulator accumulator in accumulators)
                accumulator.Start(scan);
            new Thread(() => Scan(scan, accumulators, progress)) { IsBackground = true, Name = "SmartScanner" }.Start();
            if (started && ScanStarted != null)
                ScanStarted(this, EventArgs.Empty);
        }

        public void ScanStart(SmartScannerAccumulator accumulator, Action<SmartScannerAccumulator> progress)
        {
            ScanStart(new[] { accumulator }, progress);
        }

        /// <summary>
        /// Stops every scan; the accumulators keep what they found and stay enabled.
        /// </summary>
        public void ScanStop()
        {
            foreach (SmartScannerAccumulator accumulator in settings.Accumulators())
                accumulator.Scan = null;
        }

        /// <summary>
        /// Stops scanning for one accumulator and disables it.
        /// </summary>
        public void ScanStop(SmartScannerAccumulator accumulator)
        {
            accumulator.Scan = null;
            accumulator.Enabled = false;
        }

        private void Scan(object scan, SmartScannerAccumulator[] accumulators, Action<SmartScannerAccumulator> progress)
        {
            List<string> roots = settings.Roots();
            // Folders that are roots are walked on their own, so a root inside another is not
            // walked twice.
            HashSet<string> skip = new HashSet<string>(roots.Concat(settings.ExcludeFolders).Concat(ScanSettings.SystemFolders));
            Stack<Node> folders = new Stack<Node>(roots.Where(Directory.Exists).Select(root => new Node(new DirectoryInfo(root), null, null)));
            DateTime reported = DateTime.Now;
            while (folders.Count > 0 && accumulators.Any(accumulator => accumulator.Scan == scan))
            {
                Node folder = folders.Pop();
                try
                {
                    foreach (FileSystemInfo entry in new DirectoryInfo(folder.Path).GetFileSystemInfos())
                    {
                        // Hidden entries and links (which could loop) are left out.
                        if ((entry.Attributes & (FileAttributes.Hidden | FileAttributes.ReparsePoint)) != 0)
                            continue;
                        if (entry is DirectoryInfo)
                        {
                            if (!skip.Contains(entry.FullName))
                                folders.Push(new Node(entry, folder, null));
                            continue;
                        }
                        foreach (SmartScannerAccumulator accumulator in accumulators)
                            if (accumulator.Matches((FileInfo)entry))
                                accumulator.Add(new Node(entry, folder, accumulator), scan);
                    }
                }
                catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
                {
                    // A folder that can't be read (or changes under the scan) is left out from there on.
                    log.Debug("Folder {0} left out: {1}", folder.Path, exception.Message);
                }
                if ((DateTime.Now - reported).TotalMilliseconds > 200)
                {
                    Report(scan, accumulators, progress);
                    reported = DateTime.Now;
                }
            }
            Report(scan, accumulators, progress);
            bool completed = false;
            foreach (SmartScannerAccumulator accumulator in accumulators)
                completed |= accumulator.Finish(scan);
            if (completed)
                owner.BeginInvoke(new EventHandler(OnScanComplete), new object[] { this, EventArgs.Empty });
        }

        private void Report(object scan, SmartScannerAccumulator[] accumulators, Action<SmartScannerAccumulator> progress)
        {
            foreach (SmartScannerAccumulator accumulator in accumulators)
                if (accumulator.Scan == scan)
                    owner.BeginInvoke(progress, new object[] { accumulator });
        }

        /// <summary>
        /// Runs on the owner's thread; while another scan runs, that one raises ScanComplete when it ends.
        /// </summary>
        private void OnScanComplete(object sender, EventArgs e)
        {
            if (!IsScanning && ScanComplete != null)
                ScanComplete(this, e);
        }
    }
}
