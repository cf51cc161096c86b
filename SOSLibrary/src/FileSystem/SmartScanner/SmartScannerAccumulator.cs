using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// One kind of file (Documents, Images, Music, Videos): its extension and size filters and the
    /// files the scan found for it. The scan thread adds files while the form reads the counts, so
    /// the list is used under its lock.
    /// </summary>
    public class SmartScannerAccumulator
    {
        private readonly List<Node> nodes = new List<Node>();

        /// <summary>
        /// The scan that fills this accumulator; null when none does.
        /// </summary>
        internal volatile object Scan;

        internal SmartScannerAccumulator(string name, FilterFileExtension filterFileExtension, FilterSize filterFileSize)
        {
            Name = name;
            FilterFileExtension = filterFileExtension;
            FilterFileSize = filterFileSize;
            Enabled = true;
        }

        public string Name { get; private set; }

        public bool Enabled { get; set; }

        public FilterFileExtension FilterFileExtension { get; private set; }

        public FilterSize FilterFileSize { get; set; }

        public int TotalFilesCount
        {
            get { lock (nodes) return nodes.Count; }
        }

        public int CheckedFilesCount
        {
            get { return CheckedFiles().Count; }
        }

        public ulong CheckedFilesSize
        {
            get { return CheckedFiles().Aggregate(0UL, (size, node) => size + node.Size); }
        }

        public string[] CheckedFilesPathes
        {
            get { return CheckedFiles().Select(node => node.Path).ToArray(); }
        }

        /// <summary>
        /// The file at index in the current sort order.
        /// </summary>
        public Node Get(int index)
        {
            lock (nodes) return nodes[index];
        }

        public IEnumerable<Node> GetRange(int index, int count)
        {
            lock (nodes) return nodes.GetRange(index, count);
        }

        public void Sort(Comparison<Node> comparison)
        {
            lock (nodes) nodes.Sort(comparison);
        }

        internal bool Matches(FileInfo file)
        {
            return FilterFileExtension.Matches(file.Extension) && FilterFileSize.Matches((ulong)file.Length);
        }

        /// <summary>
        /// Adds a file found by the given scan, unless the accumulator was stopped or restarted.
        /// </summary>
        internal void Add(Node node, object scan)
        {
            lock (nodes)
                if (Scan == scan)
                    nodes.Add(node);
        }

        internal void Remove(Node node)
        {
            lock (nodes) nodes.Remove(node);
        }

        /// <summary>
        /// Drops the earlier results and enables the accumulator for the given scan.
        /// </summary>
        internal void Start(object scan)
        {
            lock (nodes)
            {
                nodes.Clear();
                Scan = scan;
            }
            Enabled = true;
        }

        /// <summary>
        /// Ends the given scan; false when it was stopped or another scan has started since.
        /// </summary>
        internal bool Finish(object scan)
        {
            lock (nodes)
            {
                if (Scan != scan)
                    return false;
                Scan = null;
                return true;
            }
        }

        private List<Node> CheckedFiles()
        {
            lock (nodes) return nodes.FindAll(node => node.IsChecked);
        }
    }
}
