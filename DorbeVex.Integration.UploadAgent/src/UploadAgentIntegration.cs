/*
 * Implements the upload agent's COM integration interface. The proxy is applied from the shared
 * InternetSettings when the object is created and again whenever ApplyProxySettings is called.
 * Localized messages are looked up by number in the common resources, and a "#id" placeholder is
 * returned instead of failing. ReConnectNetworkDrives reads the persistent network connections
 * from WMI and reconnects each one silently, only logging any error.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using SOSLibrary.TreeView.FSProviders;
using DorbeVex.Common;
using InternetSettings = DorbeVex.Common.Settings.InternetSettings;

#endregion

namespace DorbeVex.Integration.UploadAgent
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("571705d6-0509-11e0-b88e-001d60af2322")]
    [ComVisible(true)]
    public class UploadAgentIntegration : IUploadAgentIntegration
    {
        public UploadAgentIntegration()
        {
            // The proxy is set up as soon as a COM client creates the object, so the client gets
            // it without calling ApplyProxySettings first; when the proxy is disabled nothing
            // happens.
            if (InternetSettings.ProxyEnable) InternetSettings.ApplyProxy();
        }

        #region IUploadAgentIntegration Members

        public void ApplyProxySettings()
        {
            if (InternetSettings.ProxyEnable) InternetSettings.ApplyProxy();
        }

        public string GetLocalizedMessage(int resourceId)
        {
            string id = resourceId.ToString();
            try
            {
                SysLog.Debug("SOS UA asked for resource #" + id);
                // The key is "Resource" followed by the decimal id, for example id 42 gives
                // "Resource42" and id -5 gives "Resource-5".
                string res = Common.Resources.ResourceManager.GetString("Resource" + id);
                if (res == null)
                {
                    SysLog.Error("Resource #" + id + " is absent.");
                    // A missing resource gives the placeholder "#" plus the id, for example "#42",
                    // so the caller gets text rather than null.
                    return "#" + id;
                }
                SysLog.Info("Resource #" + id + " sent to SOS UA: " + res);

                return res;
            }
            catch (Exception ex)
            {
                SysLog.Error(ex, "Exception occured while retrieving GetLocalizedMessage(), resource #" + id);
                // A failed lookup also gives the same "#id" placeholder as a missing resource, so
                // the COM caller sees no exception.
                return "#" + id;
            }
        }

        public void ReConnectNetworkDrives()
        {
            try
            {
                // Only persistent (remembered) connections are selected; connections without a
                // local name are dropped by the null and empty checks below.
                const string QUERY = "SELECT LocalName, RemoteName FROM Win32_NetworkConnection WHERE Persistent = true";
                using (var Searcher = new ManagementObjectSearcher("root\\cimv2", QUERY))
                {
                    ManagementObjectCollection queryCollection = Searcher.Get();

                    foreach (ManagementObject m in queryCollection)
                    {
                        // get the properties from the management object
                        object localName = m["LocalName"];
                        object remoteName = m["RemoteName"];
                        if (localName != null && remoteName != null)
                        {
                            string localNameString = localName.ToString();
                            string remoteNameString = remoteName.ToString();

                            if (!string.IsNullOrEmpty(localNameString) && !string.IsNullOrEmpty(remoteNameString))
                            {
                                // A bare drive name gets a trailing separator, so "Z:" becomes
                                // "Z:\" on Windows before it is passed as the local root.
                                if (!localNameString.EndsWith(Path.DirectorySeparatorChar.ToString()))
                                {
                                    localNameString += Path.DirectorySeparatorChar;
                                }

                                DriveInformation drive = new NetworkDriveInformation(localNameString, remoteNameString, DriveType.Network, true);
                                drive.Connect(SOSLibrary.TreeView.FSProviders.CONNECT.SILENT);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any drive ends the loop, so drives after it are not tried; the
                // error is only logged.
                SysLog.Error(ex);
            }
        }

        #endregion //IUploadAgentIntegration Members
    }
}
