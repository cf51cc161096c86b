using DorbeVex.Common;

namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// The sizes between which (both included) a file is taken.
    /// </summary>
    public class FilterSize
    {
        public FilterSize(FileSize minSize, FileSize maxSize)
        {
            MinSize = minSize;
            MaxSize = maxSize;
        }

        public FileSize MinSize { get; private set; }

        public FileSize MaxSize { get; private set; }

        internal bool Matches(ulong size)
        {
            return size >= MinSize.ToBytes() && size <= MaxSize.ToBytes();
        }
    }
}
