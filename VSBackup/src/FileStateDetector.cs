using System;
using System.Management;
using System.IO;

namespace VSBackup
{
    public class FileStateDetector
    {
        /// <summary>
        /// Gets the name of the device.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public static string GetDeviceName(string fileName)
        {
            try
            {
                FileInfo fi = new FileInfo(fileName);
                string sRootName = fi.Directory.Root.ToString();
                // Drops the trailing separator of the root, e.g. "C:\" gives "C:".
                sRootName = sRootName.Substring(0, sRootName.Length - 1);
                return sRootName;
            }
            catch (Exception e)
            {
                DorbeVex.Common.SysLog.Error(e, "Can't detect device name: " + fileName);
                // Any failure is logged and rethrown as ApplicationException, so callers need only
                // catch that.
                throw new ApplicationException("Can't detect device name of source file");
            }
        }

        /// <summary>
        /// Determines whether [is file locked] [the specified file name].
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        /// 	<c>true</c> if [is file locked] [the specified file name]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFileLocked(string fileName)
        {
            // Open for read as the probe: any IOException counts as locked, while other
            // exceptions, such as a denied access, pass to the caller.
            FileInfo file = new FileInfo(fileName);
            FileStream stream = null;

            try
            {
                stream = file.OpenRead();
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Determines whether the specified volume is local (DRIVE_FIXED).
        /// </summary>
        /// <param name="volume">The volume.</param>
        /// <returns>
        /// 	<c>true</c> if the specified volume is local; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFileLocal(string volume)
        {
            try
            {
                // Matches the volume against DeviceID, so it must be in the same form as
                // GetDeviceName returns, e.g. "C:".
                ManagementClass wmiVolumes = new ManagementClass("Win32_LogicalDisk");
                ManagementObjectCollection moVolumes = wmiVolumes.GetInstances();
                foreach (ManagementObject moVolume in moVolumes)
                {
                    object tmp = moVolume["DeviceID"];
                    if (tmp != null && tmp.ToString() == volume)
                    {
                        object oDriveType = moVolume["DriveType"];
                        if (oDriveType == null)
                        {
                            DorbeVex.Common.SysLog.Error(null, "Can't detect drive type to detect whether drive is local or not: " + volume);
                            // When the type can't be found the drive is treated as local, so the
                            // caller goes ahead; every failure path below does the same.
                            return true;
                        }

                        uint driveType = (uint)oDriveType;

                        if (driveType == 0)
                        {
                            // unknown
                            DorbeVex.Common.SysLog.Error(null, "Unknown drive type. Can't detect whether drive is local or not: " + volume);
                            return true;
                        }

                        // Only DriveType 3 counts as local.
                        return driveType == 3;
                    }
                }

                // we don't know drive type...
                DorbeVex.Common.SysLog.Error(null, "Can't find drive to detect whether drive is local or not: " + volume);
                return true;
            }
            catch (Exception e)
            {
                DorbeVex.Common.SysLog.Error(e, "Error while detecting whether drive is local or not: " + volume);
                return true;
            }
        }
    }
}
