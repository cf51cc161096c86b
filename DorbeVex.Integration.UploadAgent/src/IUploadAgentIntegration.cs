/*
 * Declares the COM dual interface through which the upload agent asks this library to apply proxy
 * settings, fetch localized messages and reconnect network drives.
 */
#region

using System;
using System.Runtime.InteropServices;

#endregion

namespace DorbeVex.Integration.UploadAgent
{
    [Guid("571705d4-0509-11e0-b88e-001d60af2322")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IUploadAgentIntegration
    {
        void ApplyProxySettings();
        string GetLocalizedMessage(int resourceId);
        void ReConnectNetworkDrives();
    }
}
