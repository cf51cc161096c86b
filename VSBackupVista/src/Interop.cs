/*
 * Declares the COM interop view of a component that copies files and creates, names and deletes
 * volume snapshots, plus an events interface that reports copy progress. IVSBackup carries the
 * four dispatch methods. CVSBackup shares its GUID and, through CoClass, lets callers write new
 * CVSBackup() to create a CVSBackupClass. The runtime forwards that class's extern methods to the
 * COM object. CreateVolumeSnapshot outputs a snapshot set GUID and a snapshot GUID, the types
 * DeleteSnapshots and GetSnapshotDeviceName take.
 */
#pragma warning disable 1591

namespace VSBackupVista
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(CVSBackupClass)), Guid("57170606-0509-11E0-B88E-001D60AF2322")]
    public interface CVSBackup : IVSBackup
    {
    }

    /// <summary>
    /// Pure dispinterface: the component calls OnVistaProgress through IDispatch with DispId 1,
    /// passing sizes as whole kilobytes in 32-bit ints.
    /// </summary>
    [ComImport, Guid("57170607-0509-11E0-B88E-001D60AF2322"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVSBackupEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnVistaProgress([In, MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nTotalTransferredKB, [In] int nTotalFileSizeKB);
    }

    /// <summary>
    /// The ComSourceInterfaces string lists interface names, each ended by a null, with an extra
    /// null closing the list; here it names only _IVSBackupEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, ComSourceInterfaces("VSBackupVista._IVSBackupEvents\0\0"), Guid("57170608-0509-11E0-B88E-001D60AF2322"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable)]
    public class CVSBackupClass : IVSBackup, CVSBackup, _IVSBackupEvents_Event
    {
        /// <summary>
        /// The outcome comes back through bSuccess and the error text, not a return value; these
        /// DispIds must stay equal to IVSBackup's.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyFileW([In, MarshalAs(UnmanagedType.BStr)] string szSourcePath, [In, MarshalAs(UnmanagedType.BStr)] string szDestinationPath, out int bSuccess, [MarshalAs(UnmanagedType.BStr)] out string szErrorMessage);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateVolumeSnapshot([In, MarshalAs(UnmanagedType.BStr)] string volume, out Guid pSnapshotSetGuid, out Guid pSnapshotGuid);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSnapshotDeviceName([In] Guid snapshotGuid);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSnapshots([In] Guid snapshotSetGuid);
    }

    /// <summary>
    /// Dual interface, so calls can bind through the vtable, and the declaration order of the four
    /// methods must match the component's layout.
    /// </summary>
    [ComImport, Guid("57170606-0509-11E0-B88E-001D60AF2322"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IVSBackup
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFileW([In, MarshalAs(UnmanagedType.BStr)] string szSourcePath, [In, MarshalAs(UnmanagedType.BStr)] string szDestinationPath, out int bSuccess, [MarshalAs(UnmanagedType.BStr)] out string szErrorMessage);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void CreateVolumeSnapshot([In, MarshalAs(UnmanagedType.BStr)] string volume, out Guid pSnapshotSetGuid, out Guid pSnapshotGuid);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSnapshotDeviceName([In] Guid snapshotGuid);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteSnapshots([In] Guid snapshotSetGuid);
    }
}

#pragma warning restore 1591

namespace VSBackupVista
{
    /// <summary>
    /// Event source of CVSBackup. The provider subscribes through its add_/remove_ methods, so the
    /// interface itself names no events.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _IVSBackupEvents_Event
    {
    }
}
