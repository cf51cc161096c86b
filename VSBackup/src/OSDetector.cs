/*
 * Maps the running operating system's version number to an OSVersion value, treating a Unix
 * platform as Windows NT with the same version. Snapshot uses this value to choose its VSS
 * implementation.
 */
using System;

namespace VSBackup
{
    public class OSDetector
    {
        public static OSVersion GetWindowsVersion
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                // Mono on Linux says Unix with the kernel's version; stubs/VSS serves as Windows' VSS.
                if (os.Platform == PlatformID.Unix)
                    os = new OperatingSystem(PlatformID.Win32NT, os.Version);
                // Version 5.1 gives XP, 5.2 gives Server 2003, and any 6.x gives Vista, so 6.1
                // also reports Vista, while 4.0 or 10.0 falls through to Unsupported.
                if (os.Platform == PlatformID.Win32NT &&
                    os.Version.Major == 5 && os.Version.Minor == 1)
                {
                    return OSVersion.WindowsXP;
                }
                else if (os.Platform == PlatformID.Win32NT &&
                         os.Version.Major == 5 && os.Version.Minor == 2)
                {
                    return OSVersion.Windows2003Server;
                }
                else if (os.Platform == PlatformID.Win32NT &&
                         os.Version.Major == 6)
                {
                    return OSVersion.WindowsVista;
                }
                return OSVersion.Unsupported;
            }
        }

        public static bool IsVista
        {
            get
            {
                return GetWindowsVersion == OSVersion.WindowsVista;
            }
        }
    }
}
