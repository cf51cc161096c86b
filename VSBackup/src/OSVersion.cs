/*
 * Lists Windows XP, Server 2003 and Vista, plus Unsupported.
 */
using System.Management;
using DorbeVex.Common;

namespace VSBackup
{
    public enum OSVersion: int
    {
        WindowsXP = 0,
        Windows2003Server = 1,
        WindowsVista = 2,
        Unsupported = 3
    }
}
