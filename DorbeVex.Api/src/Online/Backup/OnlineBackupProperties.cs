using System.Runtime.InteropServices;

using SOSLibrary;
using SOSLibrary.SosClasses;
using CyveTix;
using DorbeVex.Api.Online;

namespace DorbeVex.Api.Online.Backup
{
    /// <summary>
    /// Represent the configuration of the current Online Backup configuration.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("571705f0-0509-11e0-b88e-001d60af2322")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class OnlineBackupProperties : IOnlineBackupProperties
    {
        /// <summary>
        /// Gets or sets the numeric value of connection speed (amount of simultaneous connections).
        /// </summary>
        public int ConnectionSpeed { get; set; }

        /// <summary>
        /// Gets or sets the email address for sending reports.
        /// </summary>
        public string ReportsEmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the indicator that reports should be sent by email.
        /// </summary>
        public bool SendEmailReport { get; set; }

        /// <summary>
        /// Without a setter call this holds the enum's zero value; SetOnlineBackupProperties treats
        /// every value other than Inclusion or Exclusion as no filter.
        /// </summary>
        public FileTypeFilterState FileTypeFilterState { get; set; }

        /// <summary>
        /// Gets or sets the mask of file filter.
        /// </summary>
        public string FileTypeFilterExtensions { get; set; }
    }
}
