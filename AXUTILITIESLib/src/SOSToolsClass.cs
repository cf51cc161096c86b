/*
 * Lets managed code create and call a COM object identified by the CLSID in its Guid attribute.
 * Because the class is marked ComImport, creating SOSToolsClass makes the runtime activate that
 * COM object. Every extern method body is then supplied by the runtime, which forwards the call to
 * the COM object. Calls go outward through these methods, and the single callback, OnGetIPCMessage
 * on the _ISOSToolsEvents source interface, comes back to callers as a .NET event through
 * _ISOSToolsEvents_Event.
 */
namespace AXUTILITIESLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach these
    /// members through the implemented interfaces. ComSourceInterfaces registers _ISOSToolsEvents
    /// as the outgoing event interface.
    /// </summary>
    [Guid("A16145D8-BE73-11DF-B30C-005056C00008"), ComSourceInterfaces(typeof(_ISOSToolsEvents)), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class SOSToolsClass : ISOSTools4, SOSTools, _ISOSToolsEvents_Event
    {
        /// <summary>
        /// Each DispId is the dispatch identifier used for late-bound IDispatch calls: the number,
        /// not the name or the declaration order, picks the member, so changing a number breaks
        /// late-bound callers.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIconId([In] int iIcon);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetNotificationWnd([In] int hwnd);
        /// <summary>
        /// Optional object parameters marshal as VARIANT (UnmanagedType.Struct). When a caller
        /// omits nTimeout or nIcon, the interop layer passes Type.Missing, which arrives as a
        /// missing-parameter VARIANT, leaving the COM side to choose its default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ShowBalloon([In, MarshalAs(UnmanagedType.BStr)] string bstrTitle, [In, MarshalAs(UnmanagedType.BStr)] string bstrText, [In, MarshalAs(UnmanagedType.Struct), Optional] object nTimeout, [In, MarshalAs(UnmanagedType.Struct), Optional] object nIcon);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIcon([In] int hIcon, [In, MarshalAs(UnmanagedType.Struct), Optional] object vTip);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddIconToAnimation([In] int hIcon);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void StartAnimation([In] int nFrequency);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StopAnimation();
        /// <summary>
        /// vName is an optional VARIANT, so IPCListen can be called with no argument at all;
        /// IPCSendMessage below requires both its name and its message as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void IPCListen([In, MarshalAs(UnmanagedType.Struct), Optional] object vName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void IPCSendMessage([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MakeToolWindow([In] int hwnd);
        /// <summary>
        /// vUser and vPassword are separate optional VARIANTs, so either may be omitted on its own
        /// and each omitted one arrives as a missing-parameter VARIANT.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RunProcess([In, MarshalAs(UnmanagedType.BStr)] string strPath, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vUser, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vPassword);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CheckUser([MarshalAs(UnmanagedType.BStr), In] string sUser, [In, MarshalAs(UnmanagedType.BStr)] string sPassword);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReloadOverlayIcons();
        /// <summary>
        /// DispIds are written in hex from here on: 0x10 is 16, the number after
        /// ReloadOverlayIcons' 15.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetUserCookieValue([MarshalAs(UnmanagedType.BStr), In] string domain, [MarshalAs(UnmanagedType.BStr), In] string cookieName);
        /// <summary>
        /// The result comes back as a VARIANT converted to object, so callers must check its
        /// runtime type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetUserCookieExpirationTime([MarshalAs(UnmanagedType.BStr), In] string domain, [MarshalAs(UnmanagedType.BStr), In] string cookieName);
        /// <summary>
        /// The returned BSTR is converted to a managed string by the marshaller, which also frees
        /// the native BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x14)]
        public virtual extern string GetAccountPassword([MarshalAs(UnmanagedType.BStr), In] string strUserName);
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAccountPassword([In, MarshalAs(UnmanagedType.BStr)] string strUserName, [In, MarshalAs(UnmanagedType.BStr)] string strPassword);
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        public virtual extern string EncryptString([In, MarshalAs(UnmanagedType.BStr)] string strData, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DecryptString([In, MarshalAs(UnmanagedType.BStr)] string strData, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vPassword);
        /// <summary>
        /// SetNotificationWnd2 has DispId 0x15 (21) though it sits after 0x18; for late binding
        /// only the number matters, so its position in the file has no effect there.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetNotificationWnd2([In] int hwnd, [In] int idCallbackMsg);
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowIcon();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HideIcon();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        public virtual extern void HideBalloon();
        /// <summary>
        /// These BSTR parameters have no [In] attribute, but by-value strings marshal in one
        /// direction only, into the call, so behaviour matches the [In] ones. keySize crosses as a
        /// 16-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        public virtual extern void EncryptFile([MarshalAs(UnmanagedType.BStr)] string inputFile, [MarshalAs(UnmanagedType.BStr)] string outputFile, [MarshalAs(UnmanagedType.BStr)] string passPhrase, short keySize);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DecryptFile([MarshalAs(UnmanagedType.BStr)] string inputFile, [MarshalAs(UnmanagedType.BStr)] string outputFile, [MarshalAs(UnmanagedType.BStr)] string passPhrase, short keySize);
    }
}
