/*
 * Gives the managed OnGetIPCMessage event its handler shape: one string message, no result.
 */
namespace AXUTILITIESLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _ISOSToolsEvents_OnGetIPCMessageEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);
}
