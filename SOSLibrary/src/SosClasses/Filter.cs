using System;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// What a search of the recovery data looks for: a part of the file name, a file type
    /// (".*" any), the backup dates and the size in KB. A new one finds every file.
    /// </summary>
    public class Filter
    {
        public string FileNamePart { get; set; } = string.Empty;

        public string FileType { get; set; } = ".*";

        public DateTime FirstDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 31 Dec 2999, SearchFiles' "any date", by default.
        /// </summary>
        public DateTime LastDate { get; set; } = new DateTime(2999, 12, 31);

        public int MinSize { get; set; }

        public long MaxSize { get; set; } = long.MaxValue;
    }
}
