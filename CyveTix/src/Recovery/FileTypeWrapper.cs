using System;

namespace CyveTix.Recovery
{
     /// <summary>
    /// This class hold a wrapper for a file type description and file's extensions .
    /// </summary>
    public class FileTypeWrapper : IComparable
    {
        /// <summary>
        /// File extension.
        /// </summary>
        public string FileExt = string.Empty;

        /// <summary>
        /// File type descriptor, for user friendly listing of file extensions.
        /// </summary>
        public string FileDescription = string.Empty;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="FileExt">File extension (ex: ".doc")</param>
        /// <param name="FileDescription">A small description of this type of extension.</param>
        public FileTypeWrapper(string FileExt, string FileDescription)
        {
            this.FileExt = FileExt;
            // The extension is appended to the description. For example, ("Text Document", ".txt")
            // becomes "Text Document (*.txt)". The parameterless constructor leaves both fields
            // empty, with no suffix.
            this.FileDescription = FileDescription + " (*" + this.FileExt + ")";
        }
        /// <summary>
        /// Another constructior, but this time wihout parameters.
        /// </summary>
        public FileTypeWrapper() { }

        /// <summary>
        /// User friendly textual representation of the file type.
        /// </summary>
        /// <returns>The file type description</returns>
        public override string ToString()
        {
            return FileDescription;
        }

        #region IComparable Members
        /// <summary>
        /// Compares the full description, including the extension suffix, ignoring case. So equal
        /// descriptions are ordered by extension. A non-wrapper argument throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        int IComparable.CompareTo(object o)
        {
            FileTypeWrapper i = (FileTypeWrapper)o;

            return String.Compare(FileDescription, i.FileDescription, true);
        }

        #endregion
    }
}
