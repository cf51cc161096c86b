/*
 * Holds event data for one long total size, which is set once in the constructor and read through
 * the get-only TotalSize property.
 */
using System;

namespace CyveTix
{
    public class ChangeTotalSizeEventArgs : EventArgs
    {
        private long totalSize;

        public ChangeTotalSizeEventArgs(long totalSize)
        {
            this.totalSize = totalSize;
        }

        public long TotalSize
        {
            get
            {
                return this.totalSize;
            }
        }
    }
}
