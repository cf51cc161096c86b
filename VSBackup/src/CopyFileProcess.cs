using System;
using System.IO;
using System.Security.Permissions;
using DorbeVex.Common;

namespace VSBackup
{
	/// <summary>
	/// <para>
	///		This class makes possible to copy a file no matter it locked or not.
	///		Multiple calls of Copy should not be performed for single  
	///		CopyFileProcess object donot call methods Pause, Resume and Cancel till you
	///		end using Copy.
	///	 </para>
	///	 <para>Doesnt support multiple call of copy for single instance.</para>
	/// </summary>
	public partial class CopyFileProcess
	{
		/// <summary>			
		/// Gets name of file that was to copy.
		/// </summary>
		public string OldFileName
		{
			get{return _oldFileName;}
		}
		
		/// <summary>
		/// Gets name of the copy of file.
		/// </summary>
		public string NewFileName
		{
			get{return _newFileName;}
		}

		string _oldFileName = string.Empty;
		string _newFileName = string.Empty;
    
		private bool _pause = false;
		private bool _cancel = false;
		NormalCopyFileProcess _normalCopyFileProcess = null;
		Snapshot _snapShot = null;

		/// <summary>
		/// Initializes a new instance of the CopyFileProcess class
		/// </summary>
		/// <param name="oldFileName">Name of the file which should be copied</param>
		/// <param name="newFileName">Name of the copy of the file</param>
		public CopyFileProcess(string oldFileName, string newFileName)
		{
			_oldFileName = oldFileName;
			_newFileName = newFileName;
		}
        /// <summary>		
        /// Performs copying of the file
        /// </summary>    
        public CopyResult Copy()
        {
            _pause = false;
            _cancel = false;
            // A locked source goes through a volume snapshot, and an unlocked one is copied
            // directly.
            if (FileStateDetector.IsFileLocked(_oldFileName))
            {

                if (_cancel)
                    return CopyResult.Cancelled;

                // Errors from the snapshot path are not caught here and propagate to the caller of
                // Copy.
                VscsCopy();

                if (_cancel)
                    return CopyResult.Cancelled;

                return CopyResult.SuccessVscs;
            }
            else
            {
                // The NormalCopy overload without parameters catches every exception and returns
                // false; a failed direct copy that was not cancelled is reported as an error.
                if (!NormalCopy() && !_cancel)
                    throw new IOException("Can't copy " + _oldFileName + " to " + _newFileName + ".");

                if (_cancel)
                    return CopyResult.Cancelled;

                return CopyResult.Success;
            }
        }

        /// <summary>
        /// Cancels the copying.
        /// </summary>
        public void Cancel()
        {
            // The flag is set before taking the lock so that the polling loops in VscsCopyXP see
            // it even while no inner copy object exists yet. The snapshot itself is not cancelled
            // here; the copy stops only at the next check of the flag.
            _cancel = true;
            lock (this)
            {
                if (_normalCopyFileProcess != null)
                    _normalCopyFileProcess.Cancel();
            }
        }
        
        /// <summary>
        /// Pauses the copying
        /// </summary>
        public void Pause()
        {
            _pause = true;
            lock (this)
            {
                if (_normalCopyFileProcess != null)
                    _normalCopyFileProcess.Pause();

                if (_snapShot != null)
                    _snapShot.Pause();
            }
        }

        /// <summary>
        /// Resumes the copying
        /// </summary>
        public void Resume()
        {
            _pause = false;
            lock (this)
            {
                if (_normalCopyFileProcess != null)
                    _normalCopyFileProcess.Resume();

                if (_snapShot != null)
                    _snapShot.Resume();
            }
        }

		/// <summary>
        /// Performs a copy of specified file
		/// </summary>
		/// <param name="oldFileName">Full name of the file which should be copied</param>
		/// <param name="newNameName">Destination full name for the file</param>
		private void NormalCopy(string oldFileName,string newNameName)
		{																
            // The field is written under the lock because Pause, Resume and Cancel read it from
            // other threads under the same lock.
            lock (this)
            {
                this._normalCopyFileProcess = new NormalCopyFileProcess(oldFileName, newNameName);
            }
			this._normalCopyFileProcess.CopyProgress += new CopyProgressEventHandler(OnCopyProgressInternal);
			this._normalCopyFileProcess.CopyFile();
			this._normalCopyFileProcess.CopyProgress -= new CopyProgressEventHandler(OnCopyProgressInternal);
            // Cleared after the copy so that later Pause, Resume or Cancel calls do not reach a
            // finished inner process. An exception from CopyFile skips this step and leaves the
            // field set.
            lock (this)
            {
                this._normalCopyFileProcess = null;
            }
		}

		/// <summary>
		/// Performs a copy of file
		/// </summary>    
		/// <returns>true if file copied successful, false otherwise</returns>
		private bool NormalCopy()
		{
			try
			{
				this.NormalCopy(this._oldFileName,this._newFileName);          
				return true;
			}
			catch(IOException ex)
			{
                DorbeVex.Common.SysLog.Info("The process cannot access the file \"{0}\" because it is being used by another process. OR ANOTHER IOException.", this._oldFileName);
                DorbeVex.Common.SysLog.Error(ex, "NormalCopy == false");
				return false;       
			}
            catch (Exception ex) {
                DorbeVex.Common.SysLog.Error(ex, "NormalCopy == false");
                return false;
            }
		}

		/// <summary>
		/// Performs copying of locked file
		/// </summary>
		/// <remarks>
		/// opened files which has been changed might be copied inconsistently
		/// </remarks>
		private void VscsCopy()
		{
            string devName = FileStateDetector.GetDeviceName(_oldFileName);
            
			// Snapshots are taken only on local drives; any other drive throws before a snapshot
			// is attempted.
			if(!FileStateDetector.IsFileLocal(devName))
				throw new ApplicationException("Drive " + devName + " is not local! Only local locked files are able to backup.");

            if (OSDetector.IsVista)
                VscsCopyVista();
            else
            {
                VscsCopyXP();
            }
		}

		/// <summary>
		/// Performs copying of locked file under Windows XP
		/// </summary>		
		private void VscsCopyXP()
		{			
			if(_cancel)
				return;
			// Waits while paused, checking for cancellation every 100 ms.
			while(_pause)
			{					
				if(_cancel)
					return;
				System.Threading.Thread.Sleep(100);
			}		
			// On Windows XP we will try to use VSS

			string drive = FileStateDetector.GetDeviceName(_oldFileName);
			// Drive contains "\???????????::"
			// Save rest of string
			string relativePath = _oldFileName.Substring(drive.Length,_oldFileName.Length - drive.Length);
            lock (this)
            { _snapShot = new Snapshot(); }
			try
			{
				// Create snapshot
				this._snapShot.OnCreateProgress += new SnapshotCreateProgressEventHandler(OnSnapshotCreateProgress);
				// A trailing backslash is appended because the snapshot is made of the volume
				// root.
				this._snapShot.MakeNewSnapshot(drive+"\\");                
				this._snapShot.OnCreateProgress -= new SnapshotCreateProgressEventHandler(OnSnapshotCreateProgress);

				//Copy file

				if(_cancel)
					return;
				while(_pause)
				{					
					if(_cancel)
						return;
					System.Threading.Thread.Sleep(100);
				}		
				// The source is read from the snapshot device plus the original path below the
				// drive, so the locked file itself is never opened.
				this.NormalCopy(this._snapShot.DeviceName + relativePath, this._newFileName);
			}
			catch(Exception)
			{
				// An exception that arrives after cancellation is swallowed, and Copy then returns
				// Cancelled.
				if(_cancel)
					return; // Exception could be thrown as result of cancelation, volume manager service can throw it second.
				throw;
			}
			finally
			{
				// Free memory allocated to snapshot                    
				this._snapShot.Delete();
				// The snapshot is deleted before the field is cleared under the lock, so Pause and
				// Resume do not reach a deleted snapshot.
				lock (this)
				{
					this._snapShot = null;
				}
			}
		}

		private void OnSnapshotCreateProgress(string volume, int percentDone)
		{
			// Snapshot creation reports no byte counts, so progress is sent as 0 transferred of
			// -1. A total of -1 means the size is not known yet.
			OnCopyProgressInternal(this._oldFileName,this._newFileName,0,-1);
		}

        private void OnCopyProgressVista(string fileName, int totalTransferredKB, int totalFileSizeKB)
        {
            OnCopyProgressInternal(this._oldFileName, this._newFileName, totalTransferredKB, totalFileSizeKB);
        }
		/// <summary>
        /// Raises the OnCopyProgress event if it has subscribers.
		/// </summary>        
		/// <param name="oldFileName">Name of file which are copying.</param>
		/// <param name="newFileName">Name of file which was created as copy of the file.</param>
		/// <param name="totalTransferredKB">Size of copied portion of file.</param>
		/// <param name="totalFileSizeKB">Size of file.</param>
		protected void OnCopyProgressInternal(string oldFileName, string newFileName, int totalTransferredKB, int totalFileSizeKB )
		{
			// Not thread-safe: a handler removed between the null check and the call can cause a
			// NullReferenceException.
			if(this.OnCopyProgress != null)
				this.OnCopyProgress(oldFileName, newFileName, totalTransferredKB, totalFileSizeKB );
		}

		/// <summary>
        /// Interface to provide the caller with the report on this operation details
		/// </summary>
		public event CopyProgressEventHandler OnCopyProgress;
	}
}
