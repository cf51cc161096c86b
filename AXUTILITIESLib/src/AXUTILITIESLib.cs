/*
 * Wraps a COM component's tray-icon, notification-window, inter-process messaging, process-launch,
 * credential, cookie and string-encryption operations, and lets .NET code subscribe to the
 * component's outgoing IPC message event. An event provider takes the component as an
 * IConnectionPointContainer. On the first handler it looks up one connection point, and it advises
 * one sink helper for each handler added. The source then calls the sink helper, which forwards
 * each message string to its stored delegate. Removing the last remaining handler releases the
 * connection point, so the next added handler looks it up again. ISOSTools and ISOSTools2 declare
 * the component's methods with fixed dispatch ids and argument marshalling.
 */
namespace AXUTILITIESLib {


    /// <summary>
    /// Sink object that the COM source calls back. It is hidden from type-library browsers, and
    /// ClassInterfaceType.None keeps COM clients to the event interface it implements. Each
    /// instance carries exactly one handler and the cookie of its own Advise call, so one
    /// subscription maps to one connection.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ISOSToolsEvents_SinkHelper : _ISOSToolsEvents {
        /// <summary>
        /// Handler invoked for each incoming message. Fields are public so that the provider can
        /// fill them in after Advise has returned.
        /// </summary>
        public _ISOSToolsEvents_OnGetIPCMessageEventHandler m_OnGetIPCMessageDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. It is the only value
        /// remove_OnGetIPCMessage passes to Unadvise, so it must stay untouched while the sink is
        /// connected.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Entry point the COM source calls with each message string. The message is passed
        /// unchanged to the stored handler.
        /// </summary>
        public void OnGetIPCMessage(string bstrMessage) {
            // A call that arrives while no handler is stored is silently dropped. This happens in
            // the short window between Advise and the delegate assignment in add_OnGetIPCMessage.
            if ((this.m_OnGetIPCMessageDelegate != null)) {
                this.m_OnGetIPCMessageDelegate(bstrMessage);
                return;
            }
        }

        /// <summary>
        /// Internal constructor, so only this assembly's provider creates sinks. Starting with
        /// cookie 0 and a null handler means an unadvised sink forwards nothing.
        /// </summary>
        internal _ISOSToolsEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnGetIPCMessageDelegate = null;
        }
    }

    internal sealed partial class _ISOSToolsEvents_EventProvider : _ISOSToolsEvents_Event, System.IDisposable {
        /// <summary>
        /// Manages subscriptions to the IPC message event on one COM object. The container is the
        /// object passed to the constructor and is used only by Init to find the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order they were added. It is null before the
        /// first add and again after the last handler is removed, and remove_OnGetIPCMessage treats
        /// null as nothing to remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface, found lazily. Null means not yet connected, or
        /// fully disconnected after the last removal. add_OnGetIPCMessage tests it to decide
        /// whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Lazily connects the provider. It asks the container for the connection point of the
        /// event interface and starts an empty sink list. It runs only under the lock in
        /// add_OnGetIPCMessage, and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Interface identifier of the outgoing event interface, written as its 16 raw bytes.
            // FindConnectionPoint matches on it exactly, so these bytes must not be altered.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                    ((byte)(215)), 
                    ((byte)(69)), 
                    ((byte)(97)), 
                    ((byte)(161)), 
                    ((byte)(115)), 
                    ((byte)(190)), 
                    ((byte)(223)), 
                    ((byte)(17)), 
                    ((byte)(179)), 
                    ((byte)(12)), 
                    ((byte)(0)), 
                    ((byte)(80)), 
                    ((byte)(86)), 
                    ((byte)(192)), 
                    ((byte)(0)), 
                    ((byte)(8))});
            // The GUID is passed by reference because the COM signature takes a pointer to it.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            // The out value is already typed as IConnectionPoint, so this cast changes nothing.
            // The result becomes the field that marks the provider as connected.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            // A new list is created on every Init, which matches the null list left behind when
            // the last handler was removed.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Event add accessor. It connects on first use, then advises a fresh sink helper for this
        /// handler. Adding the same delegate twice creates two sinks and two connections, so the
        /// source will call it twice per message.
        /// </summary>
        public void add_OnGetIPCMessage(_ISOSToolsEvents_OnGetIPCMessageEventHandler value) {
            // add and remove both lock the provider instance, so the connection point, the list
            // and the sink fields change together. Outside code locking the same object will
            // contend with them.
            lock (this) {
                // Reconnecting here is how a provider becomes usable again after its last handler
                // was removed and the connection point released.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // The sink is created with a null handler and is advised before the handler is
                // set.
                _ISOSToolsEvents_SinkHelper tmpSinkHelper = new _ISOSToolsEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise hands the sink to the COM source and yields the cookie that identifies
                // this connection. Any message delivered before the handler is assigned below is
                // dropped by the sink's null check.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is stored on the sink itself, so removal can unadvise exactly this
                // connection.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The handler is attached only after Advise has returned a cookie.
                tmpSinkHelper.m_OnGetIPCMessageDelegate = value;
                // Registered in the list only after Advise has returned. If Advise throws, nothing
                // is recorded for this handler.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Event remove accessor. It finds the first sink whose delegate equals the given one,
        /// removes it from the list and unadvises its cookie. If the list is null or no sink
        /// matches, nothing happens. With duplicates, one call removes one subscription; for
        /// example, a handler added twice needs two removes.
        /// </summary>
        public void remove_OnGetIPCMessage(_ISOSToolsEvents_OnGetIPCMessageEventHandler value) {
            lock (this) {
                // A null list means the provider was never connected, or was fully disconnected by
                // an earlier removal.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is taken before any removal. Later it tells whether the matched sink
                    // was the only one: a value of 1 means the list becomes empty.
                    int tmpSinkCount = this.m_aEventSinkHelpers.Count;
                    // The loop exits right after the first match, so the index shift caused by
                    // RemoveAt never affects further iterations.
                    for (int i = 0; (i < tmpSinkCount); i = (i + 1)) {
                        _ISOSToolsEvents_SinkHelper tmpSinkHelper = ((_ISOSToolsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Delegate equality compares target and method, so a new delegate over the
                        // same method and instance matches an earlier one. Sinks with a null
                        // handler never match.
                        if ((((tmpSinkHelper.m_OnGetIPCMessageDelegate != null) 
                                    && tmpSinkHelper.m_OnGetIPCMessageDelegate.Equals(value)) 
                                    == true)) {
                            // The sink leaves the list before Unadvise. If Unadvise throws, the
                            // sink is already gone from the list.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with the stored cookie disconnects only this sink. Other
                            // sinks on the same connection point keep receiving messages.
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With more than one sink before removal, others remain: for example,
                            // a count of 3 leaves 2, and the connection point is kept.
                            if ((tmpSinkCount > 1)) {
                                break;
                            }
                            // Reached only when the removed sink was the last one, where the count
                            // before removal was 1. The runtime wrapper's reference to the
                            // connection point is released here.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // A null connection point makes the next add_OnGetIPCMessage call Init
                            // again rather than use the released object.
                            this.m_ConnectionPoint = null;
                            // A null list turns later removals into no-ops until a handler is
                            // added again.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast to IConnectionPointContainer throws InvalidCastException if the object does not
        /// support connection points. No connection is made until a handler is added.
        /// </summary>
        public _ISOSToolsEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Dispose runs Cleanup, declared in another part of this partial class, and then
        /// suppresses finalization so the same work is not repeated.
        /// </summary>
        public void Dispose() {
            this.Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Primary interface of the component. ComImport with no InterfaceType attribute makes it dual,
    /// so the runtime calls members through vtable slots taken in declaration order. Reordering,
    /// inserting or removing members would misroute calls, and the DispIds matter to late-bound
    /// callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("A16145D2-BE73-11DF-B30C-005056C00008")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface ISOSTools {
        /// <summary>
        /// InternalCall means there is no managed body; the runtime forwards the call to the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void SetIconId(
            [System.Runtime.InteropServices.In()] int iIcon);
        
        /// <summary>
        /// The window handle is passed as a 32-bit int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void SetNotificationWnd(
            [System.Runtime.InteropServices.In()] int hwnd);
        
        /// <summary>
        /// Title and text go across as BSTRs. The optional timeout and icon are object parameters
        /// marshalled as VARIANTs, so a caller may pass Type.Missing to leave them out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void ShowBalloon(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTitle, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object nTimeout, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object nIcon);

        /// <summary>
        /// The optional tooltip is a VARIANT, so its type is not checked on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void SetIcon(
            [System.Runtime.InteropServices.In()] int hIcon, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vTip);
        
        /// <summary>
        /// Handle of an icon to add; it is passed as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void AddIconToAnimation(
            [System.Runtime.InteropServices.In()] int hIcon);

        /// <summary>
        /// Takes an int frequency and is paired with StopAnimation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void StartAnimation(
            [System.Runtime.InteropServices.In()] int nFrequency);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void StopAnimation();
        
        /// <summary>
        /// The optional name is a VARIANT; omitting it passes Type.Missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void IPCListen(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vName);
        
        /// <summary>
        /// Name and message go across as BSTRs. Messages on the receiving side are delivered
        /// through the OnGetIPCMessage event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void IPCSendMessage(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMessage);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void MakeToolWindow(
            [System.Runtime.InteropServices.In()] int hwnd);
        
        /// <summary>
        /// The path is a BSTR. The optional user and password are VARIANTs, so callers may leave
        /// either out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void RunProcess(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPath, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vUser, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPassword);
        
        /// <summary>
        /// Dispatch ids jump from 12 to 15 here and later skip 18, 19 and 21 in this interface, so
        /// DispIds are not contiguous and cannot be computed from a member's position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        bool CheckUser(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUser, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPassword);
        
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        void ReloadOverlayIcons();
        
        /// <summary>
        /// The result is returned as a BSTR marshalled to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetUserCookieValue(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string domain, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cookieName);
        
        /// <summary>
        /// The result comes back as a VARIANT in an object, so callers must check its runtime type
        /// before converting it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetUserCookieExpirationTime(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string domain, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cookieName);
        
        /// <summary>
        /// Takes a user name and returns a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAccountPassword(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUserName);
        
        /// <summary>
        /// Both the user name and the password go across as BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        void SetAccountPassword(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUserName, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);
        
        /// <summary>
        /// The optional password is a VARIANT; omitting it passes Type.Missing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string EncryptString(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strData, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPassword);
        
        /// <summary>
        /// The parameter list is the same as EncryptString's, with an optional password VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string DecryptString(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strData, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPassword);
    }

    /// <summary>
    /// Extended interface. For a ComImport interface the runtime does not lay out inherited members
    /// in the vtable, so every ISOSTools member is declared again with new, in the same order and
    /// with the same DispIds. The added member comes after them.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.Guid("A16145D3-BE73-11DF-B30C-005056C00008")]
    public interface ISOSTools2 : ISOSTools {
        /// <summary>
        /// Each redeclared member must keep the base interface's signature and marshalling. A
        /// mismatch would call the COM method with wrongly marshalled arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        new void SetIconId(
            [System.Runtime.InteropServices.In()] int iIcon);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        new void SetNotificationWnd(
            [System.Runtime.InteropServices.In()] int hwnd);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        new void ShowBalloon(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrTitle, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object nTimeout, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object nIcon);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        new void SetIcon(
            [System.Runtime.InteropServices.In()] int hIcon, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vTip);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        new void AddIconToAnimation(
            [System.Runtime.InteropServices.In()] int hIcon);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        new void StartAnimation(
            [System.Runtime.InteropServices.In()] int nFrequency);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        new void StopAnimation();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        new void IPCListen(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        new void IPCSendMessage(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrName, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMessage);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        new void MakeToolWindow(
            [System.Runtime.InteropServices.In()] int hwnd);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        new void RunProcess(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPath, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vUser, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPassword);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        new bool CheckUser(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sUser, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sPassword);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        new void ReloadOverlayIcons();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string GetUserCookieValue(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string domain, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cookieName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        new object GetUserCookieExpirationTime(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string domain, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cookieName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string GetAccountPassword(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUserName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        new void SetAccountPassword(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUserName, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPassword);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string EncryptString(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strData, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPassword);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string DecryptString(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strData, 
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vPassword);

        /// <summary>
        /// The only member added beyond ISOSTools, placed last so it takes the slot after the
        /// inherited ones. Its DispId 21 fills a gap in the base interface's numbering, but slot
        /// order follows the declaration, not the DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        void SetNotificationWnd2(
            [System.Runtime.InteropServices.In()] int hwnd, [System.Runtime.InteropServices.In()] int idCallbackMsg);
    }
}
