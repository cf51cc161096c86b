namespace AXUTILITIESLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: "new SOSTools()" creates an SOSToolsClass.
    /// </summary>
    [ComImport, Guid("A16145D5-BE73-11DF-B30C-005056C00008"), CoClass(typeof(SOSToolsClass))]
    public interface SOSTools : ISOSTools4
    {
    }

    /// <summary>
    /// Event source of SOSTools. The provider subscribes through its add_/remove_ methods, so the
    /// interface itself names no events.
    /// </summary>
    [ComVisible(false)]
    public interface _ISOSToolsEvents_Event
    {
    }

    internal sealed partial class _ISOSToolsEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        private void Cleanup()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    return;
                foreach (_ISOSToolsEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
