using System;
using System.Collections;
using System.IO;
using System.Threading;

namespace VSBackup
{
	/// <summary>
	/// Runs one copy list at a time on a background thread and reports each file through the
	/// events; calls made while a copy is active are refused with an IncorrectUsage error.
	/// </summary>
	public class CopyProcess
	{
		public event CopyStartEventHandler OnCopyStart;
		public event CopyProgressEventHandler OnCopyProgress;
		public event CopyCompleteEventHandler OnCopyComplete;
		public event CopyErrorEventHandler OnCopyError;

		private Thread _copyThread = null;
		private CopyFileProcess _currentFileProcess = null;
		/// <summary>
		/// Reset while the copy is paused; the copy thread waits on it before each file.
		/// </summary>
		private readonly ManualResetEvent _running = new ManualResetEvent(true);
		/// <summary>
		/// Keyed by source and destination joined together, so the same pair is queued once;
		/// Hashtable order decides the copy order, not the order of adding.
		/// </summary>
		private Hashtable _copyFileProcesses = new Hashtable();

		public bool IsActive
		{
			get
			{
				lock (this)
				{
					// Locked on this so the read pairs with Start, which sets _copyThread under
					// the same lock.
					return _copyThread != null && _copyThread.IsAlive;
				}	
			}
		}

		public CopyProcess()
		{
		}

		public void CopyFile(string oldFileName, string newFileName)
		{
			//ensure no copy is in process now
			if (IsActive)
			{
				// The error events are raised without a null check, so a subscriber must exist
				// before any public call.
				OnCopyError(oldFileName, newFileName, CopyError.IncorrectUsage, "Copy is in process");
				return;
			}
			
			if (!SourceDestFileCheck(oldFileName, newFileName))
				return;

			ClearCopyList();
			AddFileToCopyList(oldFileName, newFileName);
			Start();
		}

		public void CopyFiles(string[] oldFileNames, string[] newFileNames)
		{
			//ensure no copy is in process now
			if (IsActive)
			{
				OnCopyError("", "", CopyError.IncorrectUsage, "Copy is in process");
				return;
			}

			// Names pair up by index, so both arrays must have the same length.
			if (oldFileNames.Length != newFileNames.Length)
			{
				OnCopyError("", "", CopyError.IncorrectUsage, "Incorrect amount of file names");
				return;
			}

			// ensure all files exist
			for(int i=0;i<oldFileNames.Length;i++)
				if (!SourceDestFileCheck(oldFileNames[i], newFileNames[i]))
					return;

			try
			{
				ClearCopyList();
				
				for(int i=0;i<oldFileNames.Length;i++)
					AddFileToCopyList(oldFileNames[i], newFileNames[i]);
			}
			catch(Exception e)
			{
				string msg = "Can't add files to copy list.";
				DorbeVex.Common.SysLog.Error(e, msg);
				OnCopyError("", "", CopyError.General, msg + " " + e.Message);
			}
                        
			// Start runs even after a failure in the list building above, copying whatever was
			// added.
			Start();
		}

		/// <summary>
		/// Runs on the caller's thread with no IsActive or SourceDestFileCheck guard, and clears
		/// the same list a background copy may be using.
		/// </summary>
		public void CopyFileSynch(string oldFileName, string newFileName)
		{
			ClearCopyList();
			AddFileToCopyList(oldFileName, newFileName);
			CopyThread();
		}

		/// <summary>
		/// Returns false and raises OnCopyError on the first problem; the destination must not yet
		/// exist and its folder must.
		/// </summary>
		private bool SourceDestFileCheck(string sourceName, string destinationName)
		{
			if (!File.Exists(sourceName))
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "File not found. Enter corrent source file name.");
				return false;
			}

			FileInfo destinationInfo = null;
			try
			{
				destinationInfo = new FileInfo(destinationName);
			}
			catch(PathTooLongException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Pathname or filename is longer than the system-defined maximum length.");
				return false;
			}
			catch(ArgumentNullException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Incorrect destination name.");
				return false;
			}
			catch(System.Security.SecurityException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "You dont have required permission to write to this destination.");
				return false;
			}
			catch(ArgumentException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Wrong destination name.");
				return false;
			}
			catch(UnauthorizedAccessException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "You dont have required permission to write to this destination.");
				return false;
			}
			catch(NotSupportedException)
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Destination filename contains a colon (:) in the middle of the string.");
				return false;
			}           

			if (File.Exists(destinationName))
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Destination filename already exists - delete it and try again.");
				return false;
			}

			// DirExists returns false on any exception, so an unreadable folder is reported as
			// missing.
			if (!DirExists(destinationInfo.DirectoryName))
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Destination folder does not exist");
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Add file to copy list, if file already exists in copy list, 
		/// method skip this file
		/// </summary>
		private void AddFileToCopyList(string oldFileName, string newFileName)
		{
			CopyFileProcess cfp;
			string sMess;

			try
			{
				DorbeVex.Common.SysLog.Info("Start to add file to copy list: oldFileName=[{0}], newFileName=[{1}]", 
					oldFileName, newFileName);

				lock(_copyFileProcesses)
				{
					if (_copyFileProcesses.ContainsKey(oldFileName + newFileName))
						return;

					cfp = new CopyFileProcess(oldFileName, newFileName);
					// Forwards each file's progress to this object's subscribers; ClearCopyList
					// unhooks it.
					if (OnCopyProgress != null)
						cfp.OnCopyProgress += new CopyProgressEventHandler(OnCopyProgress);
					_copyFileProcesses.Add(oldFileName + newFileName, cfp);
				}

                DorbeVex.Common.SysLog.Info("Finish to add file to copy list: oldFileName=[{0}], newFileName=[{1}]", 
					oldFileName, newFileName);
			}
			catch(Exception e)
			{
				sMess = "Can't add file " + oldFileName 
					+ " to copy list to " + newFileName + ".";
				DorbeVex.Common.SysLog.Error(e, "while adding file to copy list: oldFileName=[{0}], newFileName=[{1}]", oldFileName, newFileName);
				OnCopyError(oldFileName, newFileName, CopyError.General, sMess + " " + e.Message);
			}
		}

		/// <summary>
		/// Clears the copy list.
		/// </summary>
		private void ClearCopyList()
		{
			// Unhooks every handler before clearing, so a dropped entry can no longer raise
			// progress here.
			lock (_copyFileProcesses)
			{
				foreach (CopyFileProcess copyFileProcess in _copyFileProcesses.Values)
				{
					copyFileProcess.OnCopyProgress -= OnCopyProgress;
				}
				_copyFileProcesses.Clear();
			}
		}

		/// <summary>
		/// start copy data in separate thread
		/// </summary>
		private void Start()
		{
			try
			{
				DorbeVex.Common.SysLog.Info("Start copy thread...");
				lock (this)
				{
					// A new thread is made per run; IsActive turns false once CopyThread returns.
					// A pause left over from an earlier run does not hold this one.
					_running.Set();
					ThreadStart start= new ThreadStart(CopyThread);
					_copyThread = new Thread(start);
					_copyThread.Start();
				}
				DorbeVex.Common.SysLog.Info("Done");
			}
			catch(Exception e)
			{
				DorbeVex.Common.SysLog.Error(e);
				OnCopyError("", "", CopyError.General, "Can't start copy thread. " + e.Message);
			}
		}

		/// <summary>
		/// Cancels the copy.
		/// </summary>
		public void Cancel()
		{
			if (!IsActive)
				return;
                        
			string sMess;

			try
			{
				lock (_copyFileProcesses)
				{
					// Read under the list lock because CopyThread sets _currentFileProcess under
					// that lock.
					if (_currentFileProcess != null)
						_currentFileProcess.Cancel();
				}
			}
			catch(Exception e)
			{
				sMess = "Can't abort copy thread.";
				DorbeVex.Common.SysLog.Error(e, sMess);
				OnCopyError("", "", CopyError.General, sMess + " " + e.Message);
			}
		}

		public void Pause()
		{
			if (!IsActive)
				return;

			string sMess;
                
			try
			{
				// The copy thread waits before its next file; the file process is told to pause
				// so its callback waits. The thread is not suspended, so it never stops while
				// holding a lock that Pause or Cancel takes.
				_running.Reset();
				if (_currentFileProcess != null)
					_currentFileProcess.Pause();
			}
			catch(Exception e)
			{
				sMess = "Can't pause copy thread.";
				DorbeVex.Common.SysLog.Error(e, sMess);
				OnCopyError("", "", CopyError.General, sMess + " " + e.Message);
			}
		}

		public void Resume()
		{
			// Only a paused copy is resumed, not one that CancelCopy (Cancel, then Resume)
			// stops while it runs.
			if (!IsActive || _running.WaitOne(0))
				return;

			string sMess;

			try
			{
				// Lets the thread go on to its next file and the file process go on with its own.
				_running.Set();
				if (_currentFileProcess != null)
					_currentFileProcess.Resume();
			}
			catch(Exception e)
			{
				sMess = "Can't resume copy thread.";
				DorbeVex.Common.SysLog.Error(e, sMess);
				OnCopyError("", "", CopyError.General, sMess + " " + e.Message);
			}
		}

		/// <summary>
		/// Copies all files of the copy list.
		/// </summary>
		private void CopyThread()
		{
			string fromName = string.Empty;
			string toName = string.Empty;

			try
			{
				DorbeVex.Common.SysLog.Info("Start copy thread");
				// The list is iterated without the lock, so adding or clearing during a run can
				// make the enumerator throw; that lands in the catch below.
				foreach (CopyFileProcess copyFile in _copyFileProcesses.Values)
				{
					lock (_copyFileProcesses)
					{
                        _currentFileProcess = copyFile;
					}

					fromName = copyFile.OldFileName;
					toName = copyFile.NewFileName;
					// Start and complete are raised on the copy thread, once per file.
					if (OnCopyStart != null)
						OnCopyStart(fromName, toName);
					_running.WaitOne();
					CopyResult retval = copyFile.Copy();

					if (OnCopyComplete != null)
						OnCopyComplete(fromName, toName, retval);
				}
				DorbeVex.Common.SysLog.Info("Done");
					
			}
			catch(Exception e)
			{
				string sMessage = "Error during " + fromName + " file copy to " + toName + ".";
				DorbeVex.Common.SysLog.Error(e, sMessage);
				// One exception ends the whole run; files after the failing one are not copied.
				if (OnCopyError != null)
					OnCopyError(fromName, toName, CopyError.General, e.Message);
			}
			finally
			{
				// Always empties the list, so each run starts from nothing.
				ClearCopyList();
			}                       
		}

		private static bool DirExists(string sDirName)
		{
			try
			{
				return Directory.Exists(sDirName);
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
