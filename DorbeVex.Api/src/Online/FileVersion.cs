using System;
using System.Runtime.InteropServices;
using SOSLibrary.SosClasses;
using CyveTix;

namespace DorbeVex.Api.Online
{
    /// <summary>
    /// Exposed to COM with a fixed GUID; changing the GUID or the member order breaks existing COM
    /// clients built against it.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("571705f9-0509-11e0-b88e-001d60af2322")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class FileVersion : IFileVersion
    {
        ///<summary>Gets or sets the version VersionNumber of file version.</summary>
        private int fileVersionID;

        /// <summary>
        /// Gets or sets the version VersionNumber of file version.
        /// </summary>
        public int FileVersionID
        {
            get { return fileVersionID; }
            set { fileVersionID = value; }
        }

        ///<summary>Gets or sets the date of file version backup.</summary>
        private DateTime versionDate;

        /// <summary>
        /// Gets or sets the date of file version backup.
        /// </summary>
        public DateTime VersionDate
        {
            // DateTime.MinValue until set; no time zone conversion is applied here.
            get { return versionDate; }
            set { versionDate = value; }
        }

        ///<summary>Gets or sets the VersionSize of file version.</summary>
        private long size;

        /// <summary>
        /// Gets or sets the VersionSize of file version.
        /// </summary>
        public long Size
        {
            // A long, so sizes above 2 GB fit, unlike the int file counts.
            get { return size; }
            set { size = value; }
        }
    }
}
