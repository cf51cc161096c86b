#region

using System;
using System.Runtime.InteropServices;

#endregion

namespace DorbeVex.Integration.UploadAgent
{
    /// <summary>
    /// Dual interface with a stable GUID; clients obtain IUploadAgentSettings only through this
    /// factory.
    /// </summary>
    [Guid("571705d9-0509-11e0-b88e-001d60af2322")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IUploadAgentSettingsFactory
    {
        /// <summary>
        /// Gets the settings for particular username
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        IUploadAgentSettings GetSettings(string userName);
    }
}
