using System;
using System.IO;

namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// A file found by the scan (or the folder holding it, its Parent).
    /// </summary>
    public class Node
    {
        private readonly SmartScannerAccumulator accumulator;

        internal Node(FileSystemInfo info, Node parent, SmartScannerAccumulator accumulator)
        {
            this.accumulator = accumulator;
            Path = info.FullName;
            Name = info.Name;
            Extension = System.IO.Path.GetExtension(Path).TrimStart('.');
            Parent = parent;
            DateModified = info.LastWriteTime;
            FileInfo file = info as FileInfo;
            if (file != null)
                Size = (ulong)file.Length;
        }

        public string Path { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// The extension without its dot; empty when there is none.
        /// </summary>
        public string Extension { get; private set; }

        public Node Parent { get; private set; }

        public ulong Size { get; private set; }

        public DateTime DateModified { get; private set; }

        /// <summary>
        /// Null until the user checks or unchecks the file; a file is taken unless it is false.
        /// </summary>
        public bool? IsSelected { get; internal set; }

        internal bool IsChecked
        {
            get { return IsSelected != false; }
        }

        public bool Exists()
        {
            return File.Exists(Path) || Directory.Exists(Path);
        }

        /// <summary>
        /// Removes the file from the scan results (the file itself is left alone).
        /// </summary>
        public void Delete()
        {
            accumulator.Remove(this);
        }
    }
}
