using System.IO;

namespace SOSLibrary.TreeView.FSProviders
{
    /// <summary>
    /// A drive of the file system, by its root.
    /// </summary>
    public class DriveInformation
    {
        private readonly string root;

        public DriveInformation(string root)
        {
            this.root = root;
        }

        /// <summary>
        /// Whether the drive's root can be reached.
        /// </summary>
        public bool Connect(CONNECT mode)
        {
            return Directory.Exists(root);
        }
    }
}
