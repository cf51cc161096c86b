// Stand-in for the Vista VSS helper COM server (CVSBackup, CLSID 57170608) behind the
// VSBackupVista interop, whose ComImport class Mono can't create: the same class name, managed,
// over Stubs.VSS.SnapshotSet. Files are read through kernel32's CopyFileEx (stubs/Win32), which
// opens them below Mono's sharing checks, as a shadow copy is read below the locks on the volume.
namespace VSBackupVista
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using Stubs.VSS;

    public class CVSBackupClass : IVSBackup
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool CopyFileEx(string lpExistingFileName, string lpNewFileName, CopyProgressRoutine lpProgressRoutine, IntPtr lpData, ref bool pbCancel, int dwCopyFlags);

        private delegate int CopyProgressRoutine(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data);

        public event _IVSBackupEvents_OnVistaProgressEventHandler OnVistaProgress;

        /// <summary>
        /// Copies a file from a shadow copy of its volume, raising OnVistaProgress in whole KB.
        /// </summary>
        public void CopyFileW(string szSourcePath, string szDestinationPath, out int bSuccess, out string szErrorMessage)
        {
            Guid set, snapshot;
            string volume = Path.GetPathRoot(szSourcePath);
            CreateVolumeSnapshot(volume, out set, out snapshot);
            string source = GetSnapshotDeviceName(snapshot) + szSourcePath.Substring(volume.TrimEnd('\\', '/').Length);
            bool cancel = false;
            bSuccess = CopyFileEx(source, szDestinationPath, (total, transferred, size, sizeTransferred, stream, reason, from, to, data) =>
            {
                if (OnVistaProgress != null)
                    OnVistaProgress(szSourcePath, (int)(transferred / 1024), (int)(total / 1024));
                return 0;
            }, IntPtr.Zero, ref cancel, 0) ? 1 : 0;
            szErrorMessage = bSuccess == 1 ? string.Empty : new Win32Exception().Message;
            DeleteSnapshots(set);
        }

        public void CreateVolumeSnapshot(string volume, out Guid pSnapshotSetGuid, out Guid pSnapshotGuid)
        {
            SnapshotSet snapshots = new SnapshotSet();
            pSnapshotSetGuid = snapshots.Start();
            pSnapshotGuid = snapshots.Add(volume);
            snapshots.Take();
        }

        public string GetSnapshotDeviceName(Guid snapshotGuid)
        {
            return SnapshotSet.Device(snapshotGuid);
        }

        public void DeleteSnapshots(Guid snapshotSetGuid)
        {
            SnapshotSet.Delete(snapshotSetGuid);
        }
    }
}
