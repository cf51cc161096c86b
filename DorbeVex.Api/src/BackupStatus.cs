using System.Windows.Forms;
using SOSLibrary;
using SOSLibrary.SosClasses;
using DorbeVex.Common;
using DorbeVex.UI;

namespace DorbeVex.Api
{
    /// <summary>
    /// Indicates the status of the backup service.
    /// </summary>
    public enum BackupStatus
    {
        /// <summary>
        /// There is a backup already running
        /// </summary>
        BackupIsRunning = 0,

        /// <summary>
        /// There is no backup running
        /// </summary>
        BackupNotRunning = 1,
    };
}
