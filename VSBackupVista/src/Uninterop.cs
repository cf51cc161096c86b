/*
 * Bridges the component's connection-point events to .NET delegates. Each add_OnVistaProgress call
 * lazily finds the connection point on the wrapped container. It then advises a fresh sink helper
 * that forwards OnVistaProgress to the given delegate, and keeps that helper with its cookie.
 * remove_OnVistaProgress unadvises the first matching helper and drops the connection point once
 * none remain, and Dispose unadvises whatever is still connected. The connection point and the
 * helper list are changed only under lock(this) and are set or cleared together.
 */
#pragma warning disable 1591

namespace VSBackupVista
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _IVSBackupEvents_OnVistaProgressEventHandler([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nTotalTransferredKB, [In] int nTotalFileSizeKB);

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVSBackupEvents_SinkHelper : _IVSBackupEvents
    {
        public _IVSBackupEvents_OnVistaProgressEventHandler m_OnVistaProgressDelegate;
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to disconnect this exact helper.
        /// </summary>
        public int m_dwCookie;

        public void OnVistaProgress(string szFileName, int nTotalTransferredKB, int nTotalFileSizeKB)
        {
            // The helper is advised before its delegate is stored, so a callback arriving in that
            // window finds null and is dropped.
            if (m_OnVistaProgressDelegate != null)
            {
                m_OnVistaProgressDelegate(szFileName, nTotalTransferredKB, nTotalFileSizeKB);
                return;
            }
            return;
        }
        

        internal _IVSBackupEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnVistaProgressDelegate = null;
        }
    }

    internal sealed class _IVSBackupEvents_EventProvider : _IVSBackupEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connPoint = null;
            Guid eventGuid = new Guid(new byte[] { 7, 6, 0x17, 0x57, 9, 5, 0xe0, 0x11, 0xb8, 0x8e, 0, 0x1d, 0x60, 0xaf, 0x23, 0x22 });
            // Init also starts a new, empty helper list, discarding nothing because it runs only
            // while the connection point is null.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventGuid, out connPoint);
            this.m_ConnectionPoint = connPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnVistaProgress(_IVSBackupEvents_OnVistaProgressEventHandler handler)
        {
            lock (this)
            {
                // Null on first subscribe and again after the last handler is removed or Cleanup
                // runs, so subscribing then reconnects from scratch.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IVSBackupEvents_SinkHelper helper = new _IVSBackupEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnVistaProgressDelegate = handler;
                // One helper per call: adding the same handler twice advises two sinks, so it runs
                // twice per event, and each remove call takes away one of them.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_OnVistaProgress(_IVSBackupEvents_OnVistaProgressEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before RemoveAt, but the loop breaks right after removing,
                    // so the stale count never indexes the shortened list.
                    int num = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < num; i++)
                    {
                        _IVSBackupEvents_SinkHelper helper = (_IVSBackupEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_OnVistaProgressDelegate != null) && helper.m_OnVistaProgressDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // num is the count before removal, so num <= 1 means the list is now
                            // empty; e.g. one handler, num = 1, removed, connection point released
                            // and both fields nulled.
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public _IVSBackupEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Repeated calls do nothing further, since Cleanup returns once the connection point is
        /// null.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        private void Cleanup()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    return;
                foreach (_IVSBackupEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }

}

#pragma warning restore 1591
