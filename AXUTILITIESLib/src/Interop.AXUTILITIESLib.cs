/*
 * Declares two COM interfaces that the runtime binds to an unmanaged component. Each member
 * carries a dispatch ID and is marked InternalCall, so calls go through the COM object and not
 * through a managed body. ISOSTools4 extends ISOSTools3, repeats all of its members with the same
 * IDs, and adds two file methods, so code holding either interface reaches the same component. The
 * member names point to a notification icon with balloons and animation, named messaging, process
 * launching, credential checks, cookie and stored-password lookups, and string and file
 * encryption.
 */
namespace AXUTILITIESLib
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// ComImport places the implementation in COM. The GUID must match the interface the component
  /// exposes, or casting an object to this interface fails.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
  [System.Runtime.InteropServices.GuidAttribute("A16145D4-BE73-11DF-B30C-005056C00008")]
  [System.Runtime.InteropServices.ComImport()]
  public interface ISOSTools3 : AXUTILITIESLib.ISOSTools2
  {
    
    /// <summary>
    /// For early-bound calls, declaration order sets each method's slot in the COM vtable, not the
    /// DispId. Members must keep this order even where IDs jump, as with SetNotificationWnd2 (21)
    /// placed after DecryptString (24).
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
    void SetIconId([In] int iIcon);
    
    /// <summary>
    /// The window handle crosses as a 32-bit int, so an IntPtr handle must be converted before the
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
    void SetNotificationWnd([In] int hwnd);
    
    /// <summary>
    /// Title and text go as BSTRs. Timeout and icon are optional objects passed as VARIANTs. When a
    /// caller omits them, C# supplies Type.Missing, which the component receives as a
    /// missing-argument VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
    void ShowBalloon(
      [In, MarshalAs(UnmanagedType.BStr)] string bstrTitle,
      [In, MarshalAs(UnmanagedType.BStr)] string bstrText,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object nTimeout,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object nIcon);
    
    /// <summary>
    /// The icon handle is a 32-bit int. vTip is an optional VARIANT that can be omitted like the
    /// balloon arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
    void SetIcon(
      [In] int hIcon,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vTip);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
    void AddIconToAnimation([In] int hIcon);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
    void StartAnimation([In] int nFrequency);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
    void StopAnimation();
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
    void IPCListen([In, Optional, MarshalAs(UnmanagedType.Struct)] object vName);
    
    /// <summary>
    /// Both the target name and the message are required BSTRs. IPCListen differs here, because its
    /// name is an optional VARIANT that may be left out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
    void IPCSendMessage(
      [In, MarshalAs(UnmanagedType.BStr)] string bstrName,
      [In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
    void MakeToolWindow([In] int hwnd);
    
    /// <summary>
    /// Only strPath is required. A call with just a path leaves vUser and vPassword as
    /// missing-argument VARIANTs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
    void RunProcess(
      [In, MarshalAs(UnmanagedType.BStr)] string strPath,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vUser,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
    
    /// <summary>
    /// The bool result is marshaled as a VARIANT_BOOL, the default for COM interface methods. The
    /// runtime converts it to true or false.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
    bool CheckUser(
      [In, MarshalAs(UnmanagedType.BStr)] string sUser,
      [In, MarshalAs(UnmanagedType.BStr)] string sPassword);
    
    /// <summary>
    /// DispIds 13 and 14 are not used in either interface, and neither are 18 and 19. New members
    /// must not assume the IDs are contiguous.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
    void ReloadOverlayIcons();
    
    /// <summary>
    /// The returned BSTR is copied into a managed string, and the marshaler then frees the native
    /// one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetUserCookieValue(
      [In, MarshalAs(UnmanagedType.BStr)] string domain,
      [In, MarshalAs(UnmanagedType.BStr)] string cookieName);
    
    /// <summary>
    /// The result is whatever VARIANT the component returns, converted to an object. The
    /// declaration fixes no concrete type, so callers must check the type before casting.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetUserCookieExpirationTime(
      [In, MarshalAs(UnmanagedType.BStr)] string domain,
      [In, MarshalAs(UnmanagedType.BStr)] string cookieName);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetAccountPassword([In, MarshalAs(UnmanagedType.BStr)] string strUserName);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
    void SetAccountPassword(
      [In, MarshalAs(UnmanagedType.BStr)] string strUserName,
      [In, MarshalAs(UnmanagedType.BStr)] string strPassword);
    
    /// <summary>
    /// Because vPassword is an optional VARIANT, this can be called with the data alone.
    /// DecryptString takes the same argument shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string EncryptString(
      [In, MarshalAs(UnmanagedType.BStr)] string strData,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string DecryptString(
      [In, MarshalAs(UnmanagedType.BStr)] string strData,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
    
    /// <summary>
    /// This is declared after DecryptString despite its lower ID, and moving it would shift the
    /// vtable slots that follow. It adds a callback message id to the handle that
    /// SetNotificationWnd takes, both as 32-bit ints.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
    void SetNotificationWnd2([In] int hwnd, [In] int idCallbackMsg);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
    void ShowIcon();
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
    void HideIcon();
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
    void HideBalloon();
  }
  
  /// <summary>
  /// The runtime does not lay out inherited members into a ComImport interface's vtable, so every
  /// ISOSTools3 member is declared again here in the same order. Dropping or reordering any of them
  /// would move the slots of EncryptFile and DecryptFile.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
  [System.Runtime.InteropServices.GuidAttribute("A16145D5-BE73-11DF-B30C-005056C00008")]
  [System.Runtime.InteropServices.ComImport()]
  public interface ISOSTools4 : AXUTILITIESLib.ISOSTools3
  {
    
    /// <summary>
    /// These IDs copy ISOSTools3's exactly, so late-bound calls by ID reach the same operation
    /// through either interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
    void SetIconId([In] int iIcon);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
    void SetNotificationWnd([In] int hwnd);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
    void ShowBalloon(
      [In, MarshalAs(UnmanagedType.BStr)] string bstrTitle,
      [In, MarshalAs(UnmanagedType.BStr)] string bstrText,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object nTimeout,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object nIcon);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
    void SetIcon(
      [In] int hIcon,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vTip);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
    void AddIconToAnimation([In] int hIcon);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
    void StartAnimation([In] int nFrequency);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
    void StopAnimation();
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
    void IPCListen([In, Optional, MarshalAs(UnmanagedType.Struct)] object vName);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
    void IPCSendMessage(
      [In, MarshalAs(UnmanagedType.BStr)] string bstrName,
      [In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
    void MakeToolWindow([In] int hwnd);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
    void RunProcess(
      [In, MarshalAs(UnmanagedType.BStr)] string strPath,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vUser,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
    bool CheckUser(
      [In, MarshalAs(UnmanagedType.BStr)] string sUser,
      [In, MarshalAs(UnmanagedType.BStr)] string sPassword);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
    void ReloadOverlayIcons();
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetUserCookieValue(
      [In, MarshalAs(UnmanagedType.BStr)] string domain,
      [In, MarshalAs(UnmanagedType.BStr)] string cookieName);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object GetUserCookieExpirationTime(
      [In, MarshalAs(UnmanagedType.BStr)] string domain,
      [In, MarshalAs(UnmanagedType.BStr)] string cookieName);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetAccountPassword([In, MarshalAs(UnmanagedType.BStr)] string strUserName);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
    void SetAccountPassword(
      [In, MarshalAs(UnmanagedType.BStr)] string strUserName,
      [In, MarshalAs(UnmanagedType.BStr)] string strPassword);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string EncryptString(
      [In, MarshalAs(UnmanagedType.BStr)] string strData,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string DecryptString(
      [In, MarshalAs(UnmanagedType.BStr)] string strData,
      [In, Optional, MarshalAs(UnmanagedType.Struct)] object vPassword);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
    void SetNotificationWnd2([In] int hwnd, [In] int idCallbackMsg);
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
    void ShowIcon();
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
    void HideIcon();
    
    [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
    void HideBalloon();
    
    /// <summary>
    /// Numbering continues at 28 after HideBalloon's 27. The parameters have no [In], but by-value
    /// strings and shorts are marshaled inward only anyway. keySize crosses as a 16-bit short, so
    /// only values from -32768 to 32767 can be passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
    void EncryptFile(
      [MarshalAs(UnmanagedType.BStr)] string inputFile,
      [MarshalAs(UnmanagedType.BStr)] string outputFile,
      [MarshalAs(UnmanagedType.BStr)] string passPhrase,
      short keySize);
    
    /// <summary>
    /// This takes the same four arguments as EncryptFile, in the same order, under ID 29. It is the
    /// last slot in ISOSTools4's vtable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
    void DecryptFile(
      [MarshalAs(UnmanagedType.BStr)] string inputFile,
      [MarshalAs(UnmanagedType.BStr)] string outputFile,
      [MarshalAs(UnmanagedType.BStr)] string passPhrase,
      short keySize);
  }
}
