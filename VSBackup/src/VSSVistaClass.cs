/*
 * Implements IVSS on CVSBackupClass, where a single CreateVolumeSnapshot call inside
 * AddToSnapshotSet yields both the set id and the snapshot id. StartSnapshotSet and
 * AbortAllSnapshotsInProgress do nothing and return true, and DoSnapshotSet returns an AsyncVista
 * that reports completion at once, so the IVSS steps needed by the other implementations are empty
 * here. Failures are logged and turned into false or an empty string.
 */
using System;
using DorbeVex.Common;
using System.Management;
using VSS;
using VSBackupVista;


namespace VSBackup
{
    public class VSSVistaClass : IVSS
    {
        #region IVSS Members

        /// <summary>
        /// Created by the first AddToSnapshotSet. DeleteSnapshots and GetSnapshotDeviceName use it
        /// as it stands, so calling them earlier throws inside their try and gives false or an
        /// empty string.
        /// </summary>
        private VSBackupVista.CVSBackupClass _vss = null;

        public bool StartSnapshotSet(out Guid pSnapshotSetId)
        {
            pSnapshotSetId = Guid.Empty;
            return true;
        }

        public bool AddToSnapshotSet(string pwszVolumeName, Guid ProviderId, out Guid pSnapshotSetId, out Guid pSnapshotId)
        {
            pSnapshotId = Guid.Empty;
            pSnapshotSetId = Guid.Empty;
            try
            {
                if ( _vss == null )
                {
                    _vss = new CVSBackupClass ( );
                }
                
                // ProviderId is not passed on; both out ids come from CreateVolumeSnapshot rather
                // than from StartSnapshotSet.
                _vss.CreateVolumeSnapshot(pwszVolumeName, out pSnapshotSetId, out pSnapshotId);
				return (true);
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSSVistaClass::AddToSnapshotSet() function");
                return false;
            }
        }

        public bool AbortAllSnapshotsInProgress()
        {
            return true;
        }

        public bool DeleteSnapshots(Guid SourceObjectId)
        {
            try
            {
                _vss.DeleteSnapshots ( SourceObjectId );
				return (true);
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSSVistaClass::AddToSnapshotSet() function");
                return false;
            }
        }

        public string GetSnapshotDeviceName(Guid oSnapShotID)
        {
            String sdn = String.Empty;
            try
            {
                sdn = _vss.GetSnapshotDeviceName ( oSnapShotID );
            }
            catch (Exception e)
            {
                SysLog.Error(e, "Error in VSSVistaClass::GetSnapshotDeviceName() function");
            }

            return sdn;
        }

        private class AsyncVista : IVssAsync
        {
            private const uint VSS_S_ASYNC_FINISHED = 0x0004230A;   // Async operation has been fully completed 
	
            /// <summary>
            /// The argument is ignored; DoSnapshotSet passes null.
            /// </summary>
            public AsyncVista(VSS.IVssAsync asunc)
            {
            }

            #region IVssAsync Members

            public void Cancel()
            {
                // fake class
            }

            public void QueryStatus(out int pHrResult, ref int pReserved)
            {
                // Always reports VSS_S_ASYNC_FINISHED and leaves pReserved untouched, so any
                // status poll sees a finished operation.
                pHrResult = (int) AsyncVista.VSS_S_ASYNC_FINISHED;
            }

            public void Wait(uint dwMilliseconds)
            {
                // fake class
            }
            #endregion
        }
        public bool DoSnapshotSet(out IVssAsync ppAsync)
        {
            ppAsync = new VSSVistaClass.AsyncVista(null);
            return true;
        }

        #endregion
    }
}
