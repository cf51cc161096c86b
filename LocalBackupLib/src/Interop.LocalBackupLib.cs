/*
 * Connects events raised by a COM object through a connection point to .NET delegates. The event
 * provider treats the event source as an IConnectionPointContainer and looks up one connection
 * point on the first subscription. Each add_ call then creates its own sink helper, advises that
 * helper on the connection point, and stores the returned cookie and the one handler in it. When
 * the COM source fires an event it calls every advised helper, and each helper forwards the call
 * only if it holds a delegate for that event. Removal and Dispose unadvise helpers by their
 * cookies; the connection point is released and cleared once no helper remains, so the next
 * subscription looks it up again.
 */
namespace LocalBackupLib
{

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM callers reach a helper
    /// only through the events interface it implements. FHidden marks the type as hidden in
    /// type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DAxLocalBackupEvents_SinkHelper : _DAxLocalBackupEvents
    {
        /// <summary>
        /// Each delegate field holds the handler for one event of the source interface. The
        /// provider's add_ methods set one of these per helper. The other fields stay null, and
        /// their methods return without doing anything when the source calls them.
        /// </summary>
        public _DAxLocalBackupEvents_DoShowScheduleEventHandler m_DoShowScheduleDelegate;
        public _DAxLocalBackupEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _DAxLocalBackupEvents_BackupFinishedEventHandler m_BackupFinishedDelegate;
        public _DAxLocalBackupEvents_BackupStartedEventHandler m_BackupStartedDelegate;
        public _DAxLocalBackupEvents_RestoreFinishedEventHandler m_RestoreFinishedDelegate;
        public _DAxLocalBackupEvents_RestoreStartedEventHandler m_RestoreStartedDelegate;
        public _DAxLocalBackupEvents_WizardPageChangedEventHandler m_WizardPageChangedDelegate;
        public _DAxLocalBackupEvents_WizardButtonStateChangedEventHandler m_WizardButtonStateChangedDelegate;
        public _DAxLocalBackupEvents_ConfirmDialogEventHandler m_ConfirmDialogDelegate;
        public _DAxLocalBackupEvents_WizardPageControlChangedEventHandler m_WizardPageControlChangedDelegate;
        public _DAxLocalBackupEvents_DoShowManageScheduleEventHandler m_DoShowManageScheduleDelegate;
        public _DAxLocalBackupEvents_OnQueryWaitTimeEventHandler m_OnQueryWaitTimeDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. The provider passes it to
        /// Unadvise on removal and in Dispose, so it must keep the value received for this helper.
        /// It is 0 until the provider assigns it right after Advise.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The COM source calls this through the events interface on every advised helper. The null
        /// check lets helpers created for other events take the call and return without effect, and
        /// the schedule string reaches the handler unchanged.
        /// </summary>
        public void DoShowSchedule(string schedule)
        {
            if (m_DoShowScheduleDelegate != null)
            {
                m_DoShowScheduleDelegate(schedule);
            }
            return;
        }

        /// <summary>
        /// Takes no arguments and returns nothing. Only a helper whose OnCancel delegate was set by
        /// add_OnCancel does anything here.
        /// </summary>
        public void OnCancel()
        {
            if (m_OnCancelDelegate != null)
            {
                m_OnCancelDelegate();
            }
            return;
        }

        /// <summary>
        /// code, text and flag reach the handler exactly as the source passed them. Nothing flows
        /// back to the caller, so a handler cannot change the outcome the source reports.
        /// </summary>
        public void BackupFinished(int code, string text, bool flag)
        {
            if (m_BackupFinishedDelegate != null)
            {
                m_BackupFinishedDelegate(code, text, flag);
            }
            return;
        }

        /// <summary>
        /// Forwards the start notification text for a backup. A helper subscribed for any other
        /// event returns at once.
        /// </summary>
        public void BackupStarted(string text)
        {
            if (m_BackupStartedDelegate != null)
            {
                m_BackupStartedDelegate(text);
            }
            return;
        }

        /// <summary>
        /// Mirrors BackupFinished for restores and uses the same three arguments passed through
        /// unchanged.
        /// </summary>
        public void RestoreFinished(int code, string text, bool flag)
        {
            if (m_RestoreFinishedDelegate != null)
            {
                m_RestoreFinishedDelegate(code, text, flag);
            }
            return;
        }

        /// <summary>
        /// Forwards the start notification text for a restore when this helper holds a
        /// RestoreStarted handler.
        /// </summary>
        public void RestoreStarted(string text)
        {
            if (m_RestoreStartedDelegate != null)
            {
                m_RestoreStartedDelegate(text);
            }
            return;
        }

        /// <summary>
        /// Passes both the page being left and the page being entered, in that order, so the
        /// handler can compare them.
        /// </summary>
        public void WizardPageChanged(_WizardPageEnum oldPage, _WizardPageEnum newPage)
        {
            if (m_WizardPageChangedDelegate != null)
            {
                m_WizardPageChangedDelegate(oldPage, newPage);
            }
            return;
        }

        /// <summary>
        /// state is an unsigned value handed to the handler unchanged; this code gives it no
        /// meaning.
        /// </summary>
        public void WizardButtonStateChanged(uint state)
        {
            if (m_WizardButtonStateChangedDelegate != null)
            {
                m_WizardButtonStateChangedDelegate(state);
            }
            return;
        }

        /// <summary>
        /// result is passed by reference through to the handler, so a value the handler writes goes
        /// back to the COM caller. With no handler in this helper, the caller's value stays as it
        /// was passed in.
        /// </summary>
        public void ConfirmDialog(string text, int flags, ref int result)
        {
            if (m_ConfirmDialogDelegate != null)
            {
                m_ConfirmDialogDelegate(text, flags, ref result);
            }
            return;
        }

        /// <summary>
        /// Forwards which wizard control changed when this helper holds a WizardPageControlChanged
        /// handler.
        /// </summary>
        public void WizardPageControlChanged(_WizardControlEnum control)
        {
            if (m_WizardPageControlChangedDelegate != null)
            {
                m_WizardPageControlChangedDelegate(control);
            }
            return;
        }

        /// <summary>
        /// Takes no arguments. Only a helper subscribed through add_DoShowManageSchedule acts on
        /// it.
        /// </summary>
        public void DoShowManageSchedule()
        {
            if (m_DoShowManageScheduleDelegate != null)
            {
                m_DoShowManageScheduleDelegate();
            }
            return;
        }

        /// <summary>
        /// waitTime is passed by reference, so the handler can replace the value the COM caller
        /// reads back. Without a handler the value passes back unchanged.
        /// </summary>
        public void OnQueryWaitTime(ref uint waitTime)
        {
            if (m_OnQueryWaitTimeDelegate != null)
            {
                m_OnQueryWaitTimeDelegate(ref waitTime);
            }
            return;
        }


        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The nulls and the zero cookie
        /// match the field types' defaults. The provider fills in the cookie and exactly one
        /// delegate after construction.
        /// </summary>
        internal _DAxLocalBackupEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DoShowScheduleDelegate = null;
            m_OnCancelDelegate = null;
            m_BackupFinishedDelegate = null;
            m_BackupStartedDelegate = null;
            m_RestoreFinishedDelegate = null;
            m_RestoreStartedDelegate = null;
            m_WizardPageChangedDelegate = null;
            m_WizardButtonStateChangedDelegate = null;
            m_ConfirmDialogDelegate = null;
            m_WizardPageControlChangedDelegate = null;
            m_DoShowManageScheduleDelegate = null;
            m_OnQueryWaitTimeDelegate = null;
        }
    }

    /// <summary>
    /// Implements the .NET event interface for the source by keeping a list of sink helpers, each
    /// advised on one shared connection point. Every add_, remove_ and Dispose body locks on the
    /// instance, so these run one at a time per provider. The helpers' forwarding methods take no
    /// lock.
    /// </summary>
    internal sealed class _DAxLocalBackupEvents_EventProvider : _DAxLocalBackupEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The event source as given to the constructor. It is kept for the provider's lifetime, so
        /// Init can look the connection point up again after the point has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per add_ call whose Advise succeeded, in subscription order. It is created in
        /// Init and set to null together with m_ConnectionPoint when the last helper is removed or
        /// Dispose runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;


        /// <summary>
        /// Null means no subscription is active. Each add_ checks this to decide whether Init must
        /// run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the outgoing interface and starts an empty helper
        /// list. FindConnectionPoint reports a failing HRESULT as an exception, so on failure
        /// neither field is assigned and the exception leaves the calling add_ method.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Guid(byte[]) requires exactly 16 bytes. The value must be the interface ID of the
            // outgoing interface the sink helpers implement, because Advise hands them to the
            // connection point found with it.
            System.Guid tmpGUID = new System.Guid(new byte[] {226, 86, 198, 68, 21, 5, 224, 17, 184, 142, 0, 29, 96, 175, 35, 34});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp));
            // A fresh list here means a provider that emptied itself, or was disposed, starts
            // again with no leftover helpers.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each subscription gets its own helper and its own Advise connection. Adding the same
        /// handler twice therefore creates two connections, and the handler runs twice for each
        /// event. The steps are: make sure the connection point exists, advise a new helper, record
        /// the cookie and handler in it, then list it.
        /// </summary>
        public void add_DoShowSchedule(_DAxLocalBackupEvents_DoShowScheduleEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Lazy lookup. It happens on the first subscription and again after the last
                    // helper was removed or Dispose cleared the connection point.
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                // If Advise throws, the helper is never listed and the exception leaves the method
                // after the lock is released. An event fired between Advise and the delegate
                // assignment finds the delegate still null and is not forwarded.
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_DoShowScheduleDelegate = handler;
                // Listing the helper is what lets remove_DoShowSchedule and Dispose find its
                // cookie later.
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Searches the list from the front for the first helper whose DoShowSchedule delegate
        /// equals handler, and detaches only that helper. Delegate Equals compares target and
        /// method, so a new delegate built from the same instance method matches one subscribed
        /// earlier. A handler that was never added, or a provider with no list, leaves everything
        /// unchanged.
        /// </summary>
        public void remove_DoShowSchedule(_DAxLocalBackupEvents_DoShowScheduleEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    // Skips the do-while when the list is empty. This happens when Init succeeded
                    // but the following Advise threw.
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // IsComObject requires the connection point to be a runtime-callable
                            // wrapper. If it is not one, no helper matches and nothing is removed.
                            if (((_SinkHelper.m_DoShowScheduleDelegate != null) 
                                        && (((_SinkHelper.m_DoShowScheduleDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                // The helper leaves the list before Unadvise. If Unadvise throws,
                                // the helper is already gone from the list and the exception ends
                                // the method.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                // len is the count before removal. Example: with three helpers,
                                // the first match leaves two, so the loop stops after one removal
                                // even when the same handler appears again later. With len 1 the
                                // list is now empty, so the connection point is released and both
                                // fields are set to null; i then becomes 1, equal to len, and the
                                // loop ends.
                                if ((len > 1))
                                {
                                    break;
                                }
                                // ReleaseComObject decrements the wrapper's reference count.
                                // Setting the field to null afterwards makes the next add_ run
                                // Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Follows the same subscription sequence, but stores the handler in the helper's OnCancel
        /// slot. That helper then does nothing for every other event the source sends it.
        /// </summary>
        public void add_OnCancel(_DAxLocalBackupEvents_OnCancelEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_OnCancelDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Only helpers whose OnCancel delegate is set are candidates, so matching is per event
        /// kind. A helper subscribed for a different event never matches here.
        /// </summary>
        public void remove_OnCancel(_DAxLocalBackupEvents_OnCancelEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_OnCancelDelegate != null) 
                                        && (((_SinkHelper.m_OnCancelDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                // Example: with helpers [OnCancel h, BackupStarted g], removing h
                                // leaves one helper, and because len was 2 the connection point
                                // stays held for g.
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Registering here adds one more Advise connection, so the source calls every listed
        /// helper for each BackupFinished. Only helpers with this slot set pass code, text and flag
        /// on.
        /// </summary>
        public void add_BackupFinished(_DAxLocalBackupEvents_BackupFinishedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_BackupFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Removes one subscription per call. If the same handler was added twice, two calls are
        /// needed before it stops running.
        /// </summary>
        public void remove_BackupFinished(_DAxLocalBackupEvents_BackupFinishedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_BackupFinishedDelegate != null) 
                                        && (((_SinkHelper.m_BackupFinishedDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                // Reached only when this helper was the sole entry. After the
                                // release, a later add_ of any event kind looks the connection
                                // point up again through the stored container.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Same lazy Init and per-handler Advise as the other add_ methods, using the BackupStarted
        /// slot.
        /// </summary>
        public void add_BackupStarted(_DAxLocalBackupEvents_BackupStartedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_BackupStartedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Walks the list in subscription order, so the oldest matching BackupStarted subscription
        /// is the one removed.
        /// </summary>
        public void remove_BackupStarted(_DAxLocalBackupEvents_BackupStartedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_BackupStartedDelegate != null) 
                                        && (((_SinkHelper.m_BackupStartedDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// The stored handler later receives the three restore result values by way of the helper's
        /// RestoreFinished method.
        /// </summary>
        public void add_RestoreFinished(_DAxLocalBackupEvents_RestoreFinishedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_RestoreFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// A match is unadvised with the cookie recorded when that helper was added, not with any
        /// other helper's cookie.
        /// </summary>
        public void remove_RestoreFinished(_DAxLocalBackupEvents_RestoreFinishedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_RestoreFinishedDelegate != null) 
                                        && (((_SinkHelper.m_RestoreFinishedDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Each call advises a separate helper, so the list length equals the number of successful
        /// subscriptions across all event kinds.
        /// </summary>
        public void add_RestoreStarted(_DAxLocalBackupEvents_RestoreStartedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_RestoreStartedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// When no helper matches, the loop runs through all len entries without changing anything.
        /// </summary>
        public void remove_RestoreStarted(_DAxLocalBackupEvents_RestoreStartedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_RestoreStartedDelegate != null) 
                                        && (((_SinkHelper.m_RestoreStartedDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// The handler stored here receives the page being left and the page being entered.
        /// </summary>
        public void add_WizardPageChanged(_DAxLocalBackupEvents_WizardPageChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_WizardPageChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Unsubscribing the last remaining helper, whatever its event kind, releases the shared
        /// connection point.
        /// </summary>
        public void remove_WizardPageChanged(_DAxLocalBackupEvents_WizardPageChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_WizardPageChangedDelegate != null) 
                                        && (((_SinkHelper.m_WizardPageChangedDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Subscribing before the source changes button states is required to see the change,
        /// because an event fired with no matching helper reaches no handler.
        /// </summary>
        public void add_WizardButtonStateChanged(_DAxLocalBackupEvents_WizardButtonStateChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_WizardButtonStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Other helpers keep their positions; RemoveAt shifts later entries down by one, which
        /// does not matter because the loop stops or ends right after a removal.
        /// </summary>
        public void remove_WizardButtonStateChanged(_DAxLocalBackupEvents_WizardButtonStateChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_WizardButtonStateChangedDelegate != null) 
                                        && (((_SinkHelper.m_WizardButtonStateChangedDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// The handler stored here receives result by reference and can set the answer passed back
        /// to the COM caller.
        /// </summary>
        public void add_ConfirmDialog(_DAxLocalBackupEvents_ConfirmDialogEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_ConfirmDialogDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// After removal, a ConfirmDialog raised by the source no longer reaches this handler, and
        /// result then comes back from this helper unchanged.
        /// </summary>
        public void remove_ConfirmDialog(_DAxLocalBackupEvents_ConfirmDialogEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_ConfirmDialogDelegate != null) 
                                        && (((_SinkHelper.m_ConfirmDialogDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Subscribes with a new helper whose WizardPageControlChanged slot carries the handler.
        /// </summary>
        public void add_WizardPageControlChanged(_DAxLocalBackupEvents_WizardPageControlChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_WizardPageControlChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Candidates are helpers with a WizardPageControlChanged delegate; the first one equal to
        /// handler is unadvised and dropped.
        /// </summary>
        public void remove_WizardPageControlChanged(_DAxLocalBackupEvents_WizardPageControlChangedEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_WizardPageControlChangedDelegate != null) 
                                        && (((_SinkHelper.m_WizardPageControlChangedDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// The handler stored here takes no arguments; it runs when the source raises
        /// DoShowManageSchedule.
        /// </summary>
        public void add_DoShowManageSchedule(_DAxLocalBackupEvents_DoShowManageScheduleEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_DoShowManageScheduleDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// If the list was set to null by an earlier last-removal or by Dispose, the method returns
        /// at once without touching the connection point.
        /// </summary>
        public void remove_DoShowManageSchedule(_DAxLocalBackupEvents_DoShowManageScheduleEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_DoShowManageScheduleDelegate != null) 
                                        && (((_SinkHelper.m_DoShowManageScheduleDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// The handler stored here can change the wait time the COM caller reads back.
        /// </summary>
        public void add_OnQueryWaitTime(_DAxLocalBackupEvents_OnQueryWaitTimeEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DAxLocalBackupEvents_SinkHelper _SinkHelper = new _DAxLocalBackupEvents_SinkHelper();
                int tempCookie;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempCookie);
                _SinkHelper.m_dwCookie = tempCookie;
                _SinkHelper.m_OnQueryWaitTimeDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
                return;
            }
        }

        /// <summary>
        /// Like the other remove_ methods, this detaches at most one helper per call and clears
        /// both fields only when that helper was the last one.
        /// </summary>
        public void remove_OnQueryWaitTime(_DAxLocalBackupEvents_OnQueryWaitTimeEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((i < len))
                    {
                        do
                        {
                            _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((_SinkHelper.m_OnQueryWaitTimeDelegate != null) 
                                        && (((_SinkHelper.m_OnQueryWaitTimeDelegate.Equals(handler) == true)
                                        && System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint)) 
                                        && true)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((len > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            i = (i + 1);
                        }
                        while ((i < len));
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Only stores the event source; no connection point is looked up until the first add_
        /// call. The cast throws InvalidCastException when eventSource does not implement
        /// IConnectionPointContainer, so an unsuitable source fails here rather than at the first
        /// subscription.
        /// </summary>
        public _DAxLocalBackupEvents_EventProvider(object eventSource)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(eventSource));
        }

        /// <summary>
        /// Unadvises every sink still registered, releases the shared connection point and
        /// suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // With no active subscription there is nothing to unadvise. Calling Dispose twice,
                // or on a provider never subscribed, only suppresses finalization.
                if ((this.m_ConnectionPoint != null))
                {
                    int len = this.m_aEventSinkHelpers.Count;
                    // Uses each helper's stored cookie. If one Unadvise throws, the remaining
                    // helpers stay advised and the fields are not cleared.
                    for (int i = 0; (i < len); i = (i + 1))
                    {
                        _DAxLocalBackupEvents_SinkHelper _SinkHelper = ((_DAxLocalBackupEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                    }
                    // Releases the connection point only when it is a COM object, but clears the
                    // field either way.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_ConnectionPoint))
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                    // m_ConnectionPointContainer is not cleared, so an add_ call after Dispose
                    // runs Init again and subscribes anew.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs on every call, including when nothing was advised.
            System.GC.SuppressFinalize(this);
        }
    }
}
