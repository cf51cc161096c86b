using System;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// The client of the server's web services.
    /// </summary>
    public interface IProxy
    {
        /// <summary>
        /// When the login's last complete online backup ended: DateTime.MinValue when none has,
        /// DateTime.MaxValue when the backup history can't be read.
        /// </summary>
        DateTime GetLastOnlineBackupTime(string login);
    }
}
