/*
 * Declares the dispatch-only outgoing interface through which the COM object calls
 * OnGetIPCMessage, passing one BSTR message per call.
 */
namespace AXUTILITIESLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("A16145D7-BE73-11DF-B30C-005056C00008"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _ISOSToolsEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnGetIPCMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);
    }
}
