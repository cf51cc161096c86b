using System.IO;

namespace SOSLibrary.TreeView.FSProviders
{
    /// <summary>
    /// A drive mapped to a network share: localName ("Z:\") stands for remoteName.
    /// </summary>
    public class NetworkDriveInformation : DriveInformation
    {
        public NetworkDriveInformation(string localName, string remoteName, DriveType driveType, bool persistent)
            : base(localName)
        {
        }
    }
}
