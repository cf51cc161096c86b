using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorbeVex.Common;

namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// What the smart scanner looks for and where: the four kinds of file and either all folders
    /// or the user's personal folders (less those ignored) plus the folders added by hand.
    /// </summary>
    public class ScanSettings
    {
        /// <summary>
        /// The user's own folders that exist: documents, pictures, music, videos, desktop.
        /// </summary>
        private static readonly string[] personalFolders = new[]
            {
                Environment.SpecialFolder.Personal, Environment.SpecialFolder.MyPictures,
                Environment.SpecialFolder.MyMusic, Environment.SpecialFolder.MyVideos, Environment.SpecialFolder.Desktop
            }.Select(Environment.GetFolderPath).Where(Directory.Exists).Distinct().ToArray();

        /// <summary>
        /// The system and program folders, which are never scanned: Windows' own, or on Linux
        /// the system's top folders.
        /// </summary>
        internal static readonly string[] SystemFolders = new[]
            {
                Environment.SpecialFolder.Windows, Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86
            }.Select(Environment.GetFolderPath)
            .Concat(Path.DirectorySeparatorChar == '/'
                ? new[] { "/bin", "/boot", "/dev", "/etc", "/lib", "/lib64", "/opt", "/proc", "/run", "/sbin", "/srv", "/sys", "/usr", "/var" }
                : new string[0])
            .Where(folder => folder.Length > 0).ToArray();

        private readonly SmartScannerAccumulator[] accumulators =
            {
                new SmartScannerAccumulator("Documents", new FilterFileExtension("doc", "docx", "xls", "xlsx", "ppt", "pptx", "pdf", "rtf", "txt", "odt", "ods", "odp"),
                    new FilterSize(new FileSize(1, SizeUnit.Kb), new FileSize(100, SizeUnit.Mb))),
                new SmartScannerAccumulator("Images", new FilterFileExtension("jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff"),
                    new FilterSize(new FileSize(10, SizeUnit.Kb), new FileSize(100, SizeUnit.Mb))),
                new SmartScannerAccumulator("Music", new FilterFileExtension("mp3", "wma", "wav", "ogg", "flac", "m4a", "aac"),
                    new FilterSize(new FileSize(100, SizeUnit.Kb), new FileSize(100, SizeUnit.Mb))),
                new SmartScannerAccumulator("Videos", new FilterFileExtension("avi", "mpg", "mpeg", "mp4", "wmv", "mov", "mkv"),
                    new FilterSize(new FileSize(100, SizeUnit.Kb), new FileSize(100, SizeUnit.Mb)))
            };

        private readonly List<string> include = new List<string>();
        private readonly List<string> exclude = new List<string>();

        /// <summary>
        /// Scan every fixed drive rather than the personal and added folders.
        /// </summary>
        public bool ScanAll { get; set; }

        public IEnumerable<string> PersonalFolders
        {
            get { return personalFolders; }
        }

        /// <summary>
        /// The folders added by hand.
        /// </summary>
        public IEnumerable<string> IncludeFolders
        {
            get { return include; }
        }

        /// <summary>
        /// The folders ignored (left out of the scan with all they hold).
        /// </summary>
        public IEnumerable<string> ExcludeFolders
        {
            get { return exclude; }
        }

        /// <summary>
        /// Documents, Images, Music and Videos, in that order.
        /// </summary>
        public SmartScannerAccumulator[] Accumulators()
        {
            return accumulators;
        }

        public bool IsPersonal(string folder)
        {
            return personalFolders.Contains(folder);
        }

        public bool IsIncluded(string folder)
        {
            return include.Contains(folder) || IsPersonal(folder) && !exclude.Contains(folder);
        }

        /// <summary>
        /// Removes a folder added by hand; any other (a personal folder) is set to Ignore.
        /// </summary>
        public void Exclude(string folder)
        {
            if (!include.Remove(folder) && !exclude.Contains(folder))
                exclude.Add(folder);
        }

        /// <summary>
        /// Enables an ignored folder; a folder not yet included is added.
        /// </summary>
        public void Include(string folder)
        {
            exclude.Remove(folder);
            if (!IsIncluded(folder))
                include.Add(folder);
        }

        /// <summary>
        /// Adds a folder by hand unless it is already in the list (included or ignored), lies in an
        /// included folder or is a system folder; result says which.
        /// </summary>
        public bool TryIncludeDirectory(string folder, out IncludeResult result)
        {
            if (IsIncluded(folder))
                result = IncludeResult.ExistsAndIncluded;
            else if (exclude.Contains(folder))
                result = IncludeResult.ExistsButExcluded;
            else if (Folders().Any(parent => IsUnder(folder, parent)))
                result = IncludeResult.ParentIsIncluded;
            else if (SystemFolders.Any(system => folder == system || IsUnder(folder, system)))
                result = IncludeResult.NotAllowed;
            else
            {
                include.Add(folder);
                result = IncludeResult.ExistsAndIncluded;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The folders a scan starts from.
        /// </summary>
        internal List<string> Roots()
        {
            if (ScanAll)
                return DriveInfo.GetDrives().Where(drive => drive.DriveType == DriveType.Fixed && drive.IsReady)
                    .Select(drive => drive.RootDirectory.FullName).ToList();
            return Folders().Distinct().ToList();
        }

        private IEnumerable<string> Folders()
        {
            return personalFolders.Where(folder => !exclude.Contains(folder)).Concat(include);
        }

        private static bool IsUnder(string folder, string parent)
        {
            return folder.StartsWith(parent.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
        }
    }
}
