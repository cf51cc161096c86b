using System;
using System.Linq;

namespace DorbeVex.Library.FileSystem.SmartScanner
{
    /// <summary>
    /// The file extensions (without the dot) of one kind of file.
    /// </summary>
    public class FilterFileExtension
    {
        private readonly string[] extensions;

        internal FilterFileExtension(params string[] extensions)
        {
            this.extensions = extensions;
        }

        /// <summary>
        /// The extensions as a file filter, e.g. "*.jpg; *.png".
        /// </summary>
        public string ExtensionsString
        {
            get { return string.Join("; ", extensions.Select(e => "*." + e)); }
        }

        /// <summary>
        /// Whether a file extension as FileInfo gives it (".JPG") is one of the list, in any case.
        /// </summary>
        internal bool Matches(string extension)
        {
            return extensions.Contains(extension.TrimStart('.'), StringComparer.OrdinalIgnoreCase);
        }
    }
}
