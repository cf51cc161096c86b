using System;

namespace DorbeVex.Library.Core
{
    /// <summary>
    /// File sizes as text.
    /// </summary>
    public static class FileInfoService
    {
        public enum DescSize
        {
            Kb
        }

        /// <summary>
        /// A size in bytes in whole units, rounded up as Explorer shows it: 1,500 bytes give "2 Kb".
        /// </summary>
        public static string SizeOfFile(long size, DescSize desc)
        {
            return string.Format("{0:N0} {1}", Math.Ceiling(size / 1024.0), desc);
        }
    }
}
