/*
 * Watches single files and turns the raw directory-watcher notifications into this class's own
 * events, holding back modifications until the file has been quiet for a while. Each watched path
 * gets its own directory watcher filtered to that name, kept in _watchedFiles. A Changed event
 * puts the path in watchingList and starts a delegate that sleeps ChangeSpan ms on a pool thread.
 * Its callback takes the path out again and raises FileModified. Excel deletions, and renames of
 * .doc/.docx/.ppt files to .tmp, are read as saves and checked again after the same delay.
 * Handlers run on watcher and pool threads, which is why watchingList is only touched under its
 * own lock.
 */
using System;
using System.IO;
using System.Collections;
using System.Threading;
using FileSystemWatcher = Stubs.FileWatcher.FileSystemWatcher;

namespace EvriTro
{
	public class VALSAFENFileWatcher
	{
		#region Events

		public event FileCreatedEventHandler FileCreated;
		public event FileModifiedEventHandler FileModified;
		public event FileRenamedEventHandler FileRenamed;
		public event FileRemovedEventHandler FileRemoved;
		public event FolderCreatedEventHandler FolderCreated;
		public event FolderMovedEventHandler FolderMoved;

        #endregion
		#region PrivateFields

		/// <summary>
		/// Paths of watched .xls/.xlsx files, used as a set (values are null). OnFileDeleted and
		/// OnFileRenamed use it to treat Excel's delete/rename pattern as a save. Nothing in this
		/// class removes entries.
		/// </summary>
		readonly Hashtable _excelFiles = new Hashtable();
		/// <summary>
		/// Extensions checked against the old name when a file is renamed to .tmp. The match is
		/// case-sensitive and has no .xlsx, which goes through the Excel path instead.
		/// </summary>
		readonly Hashtable _officeExtensions = new Hashtable();
		/// <summary>
		/// Handlers look paths up by FileInfo.FullName or FullPath, so callers must pass full paths
		/// to WatchFile for the lookups to match.
		/// </summary>
		readonly Hashtable _watchedFiles = new Hashtable();


	    /// <summary>
	    /// Paths that have a delayed FileModified pending. A second change to a path that is in
	    /// here is dropped. Always lock this table before touching it.
	    /// </summary>
	    readonly Hashtable watchingList = new Hashtable();

		/// <summary>
		/// Delay in milliseconds before a held-back event is raised; 6000 is 6 seconds.
		/// </summary>
		int _changeSpan = 6000;

	    #endregion

		public VALSAFENFileWatcher()
		{
			_officeExtensions.Add(".doc", null);
			_officeExtensions.Add(".docx", null);
			_officeExtensions.Add(".ppt", null);
		}

		/// <summary>
		/// Read when each sleep starts, so a new value applies only to delays started afterwards.
		/// </summary>
		public int ChangeSpan
		{
			get
			{
				return _changeSpan;
			}
			set
			{
				_changeSpan = value;
			}
		}

		/// <summary>
		/// Returns the live table, not a copy. Keys are full paths and values are their watchers.
		/// </summary>
		public Hashtable GetWatchFileList
		{
			get
			{
				return _watchedFiles;
			}
		}

		/// <summary>
		/// Filtering on the exact name keeps the directory watcher from reporting sibling files.
		/// </summary>
		public void WatchFile(string fileName)
		{
			// Returning early keeps one watcher per path. Hashtable.Add would throw on a duplicate
			// key.
			if(_watchedFiles.ContainsKey(fileName))
				return;
			var file = new FileInfo(fileName);
			// Case-sensitive check: "Book.XLS" is not marked as Excel.
			if(file.Extension == ".xls" || file.Extension == ".xlsx")
			{
				// The path can still be here from an earlier watch, because UnwatchFile leaves
				// _excelFiles alone.
				if(!_excelFiles.ContainsKey(fileName))
					_excelFiles.Add(fileName, null);
			}
			var watcher = new FileSystemWatcher
				{
					Path = file.DirectoryName,
					Filter = file.Name
				};

			watcher.Changed += OnFileChanged;
			watcher.Deleted += OnFileDeleted;
			watcher.Renamed += OnFileRenamed;
			// Enabled only after the handlers are attached, so no early event goes unhandled.
			watcher.EnableRaisingEvents = true;
			_watchedFiles.Add(fileName, watcher);
		}

		public void UnwatchFile(string fileName)
		{
			// The Hashtable indexer gives null for an unknown key, so unwatching a path that isn't
			// watched does nothing.
			var watcher = (FileSystemWatcher) _watchedFiles[fileName];
			if(watcher == null)
				return;
			watcher.EnableRaisingEvents = false;
			_watchedFiles.Remove(fileName);
		}

		/// <summary>
		/// Debounce: saves at 0 s, 1 s and 3 s with ChangeSpan 6000 give one FileModified at about
		/// 6 s. The later two find the path in watchingList and are dropped.
		/// </summary>
		void OnFileChanged(object sender, FileSystemEventArgs args)
		{			
			if(FileModified == null)
				return;
			var modifiedEventArgs = new FileModifiedEventArgs {fileName = args.FullPath};
			lock (watchingList)
	        {
	            Program.Log.Info("Checking if [{0}] is being watched", modifiedEventArgs.fileName);
			    if (watchingList.Contains(modifiedEventArgs.fileName))
	            {
                    Program.Log.Info("[{0}] is already being watched, terminating...", modifiedEventArgs.fileName);
	                return;
	            }
                watchingList.Add(modifiedEventArgs.fileName, null);
                Program.Log.Info("[{0}] was added to watching list", modifiedEventArgs.fileName);
	            var sleepDelegate = new SleepTimeModifiedDelegate(SleepTimeModified);
			    // The delegate passes itself as the async state so the callback can call EndInvoke
			    // on it. BeginInvoke returns at once, so the lock is held only briefly.
			    sleepDelegate.BeginInvoke(modifiedEventArgs, RemoveChangedFile, sleepDelegate);
            }
		}

		delegate FileModifiedEventArgs SleepTimeModifiedDelegate(FileModifiedEventArgs a);

		/// <summary>
		/// Runs on a pool thread and hands back its argument unchanged, so the callback gets the
		/// path.
		/// </summary>
		FileModifiedEventArgs SleepTimeModified(FileModifiedEventArgs a)
		{
			Thread.Sleep(ChangeSpan);
			return a;
		}
		delegate FileRenamedEventArgs SleepTimeRenamedDelegate(FileRenamedEventArgs a);

		FileRenamedEventArgs SleepTimeRenamed(FileRenamedEventArgs a)
		{
			Thread.Sleep(ChangeSpan);
			return a;
		}


	    /// <summary>
	    /// The path is removed before the event is raised, so a change that happens during the
	    /// handler starts a new delay and isn't lost.
	    /// </summary>
	    void RemoveChangedFile(IAsyncResult ar)
		{
			var smtd = (SleepTimeModifiedDelegate) ar.AsyncState;
			var fileModifiedEventArgs = smtd.EndInvoke(ar);
	        lock (watchingList)
	        {
	            Program.Log.Debug("Stop watching [{0}]", fileModifiedEventArgs.fileName);
	            watchingList.Remove(fileModifiedEventArgs.fileName);
	        }
	        // Raised outside the lock so a slow subscriber doesn't block the watcher threads.
	        FileModified(fileModifiedEventArgs);
		}

		void OnFileDeleted(object sender, FileSystemEventArgs args)
		{
			if(FileRemoved == null)
				return;
			var removedEventArgs = new FileRemovedEventArgs {fileName = args.FullPath};
			var fileInfo = new FileInfo(args.FullPath);

			// A deleted Excel file may only be mid-save. After the delay, ThrowExcelEvent reports
			// a modification if the file exists again, or a removal if it doesn't.
			if(_excelFiles.ContainsKey(fileInfo.FullName))
			{
				// если эксел сохраняется не в то же самое имя, то изменение файла трэкается как удаление файла - костыли. но деваться некуда ибо excel сука удаляет и переименовывает файлы если их сохраняют сверху 
			    var modifiedEventArgs = new FileModifiedEventArgs {fileName = fileInfo.FullName};
				var sleepDelegate = new SleepTimeModifiedDelegate(SleepTimeModified);
				// There is no watchingList guard here, so each Excel delete schedules its own
				// delayed check.
				sleepDelegate.BeginInvoke(modifiedEventArgs, ThrowExcelEvent, sleepDelegate);
				return;
			}
			// Unwatched before the event, so subscribers no longer see the path in
			// GetWatchFileList.
			UnwatchFile(args.FullPath);
			FileRemoved(removedEventArgs);
		}

		void ThrowExcelEvent(IAsyncResult ar)
		{
			var smtd = (SleepTimeModifiedDelegate) ar.AsyncState;
			var fileModifiedEventArgs = smtd.EndInvoke(ar);
			if(!File.Exists(fileModifiedEventArgs.fileName))
			{
			    var removedEventArgs = new FileRemovedEventArgs {fileName = fileModifiedEventArgs.fileName};
				UnwatchFile(removedEventArgs.fileName);
				FileRemoved(removedEventArgs);
				return;
			}
			FileModified(fileModifiedEventArgs);
		}

	    /// <summary>
	    /// Three routes. An Office file renamed to .tmp counts as a held-back save of the original
	    /// name. A watched Excel file gets a delayed check. Any other rename of a watched file
	    /// moves its watcher to the new name.
	    /// </summary>
	    void OnFileRenamed(object sender, RenamedEventArgs args)
		{
			if(FileRenamed == null)
				return;

			var renamedEventArgs = new FileRenamedEventArgs {oldName = args.OldFullPath, newName = args.FullPath};

			var oldFile = new FileInfo(args.OldFullPath);
			var newFile = new FileInfo(args.FullPath);

			Program.Log.Info("File [{0}] renamed to [{1}]", args.OldFullPath, args.FullPath);
			// если док перезаписывается, реальный док сначала юзером удаляется, потом переименовываются. создается временный файл (.SB*) и в него пишется измененный файл.
			// так мы будет создавать бекап этого временного файла. считаем это изменением
			// потом мы его переименовываем (временный файл) в тот, что был до (docx)							
			// когда переименовали, документ достаточно сделать апдейт
			if(_officeExtensions.Contains(oldFile.Extension) && newFile.Extension == ".tmp")
			{
				var modifiedEventArgs = new FileModifiedEventArgs();
				lock (watchingList)
				{
				    // A save of this document is already pending, so this rename is folded into
				    // it.
				    if (watchingList.Contains(oldFile.FullName))
				        return;
                    watchingList.Add(oldFile.FullName, null);
                    modifiedEventArgs.fileName = oldFile.FullName;
                    var sleepDelegate = new SleepTimeModifiedDelegate(SleepTimeModified);
				    sleepDelegate.BeginInvoke(modifiedEventArgs, RemoveOfficeFile, sleepDelegate);
				}
			    return;
			}
			if(_excelFiles.ContainsKey(oldFile.FullName))
			{
				var argsWatch = new FileRenamedEventArgs {oldName = oldFile.FullName, newName = newFile.FullName};
				var sleepDelegate = new SleepTimeRenamedDelegate(SleepTimeRenamed);
				sleepDelegate.BeginInvoke(argsWatch, ThrowRenamedExcelEvent, sleepDelegate);
                return;																			
			}

			// игнорируем сохранения временных файлов или переименование файлов, которые мы не отслеживаем
			if(newFile.Extension == ".tmp")
                return;
            if(!_watchedFiles.Contains(oldFile.FullName))
                return;
            // The new watcher is added before the old one is removed. If the new path is already
            // watched, WatchFile returns early.
            WatchFile(args.FullPath);
            UnwatchFile(renamedEventArgs.oldName);                                                                        
            FileRenamed(renamedEventArgs);               
		}

		/// <summary>
		/// If the new name still exists after the delay, this was a real rename and the watcher
		/// moves. Otherwise the temporary name has gone again and it is reported as a modification
		/// of the old name.
		/// </summary>
		void ThrowRenamedExcelEvent(IAsyncResult ar)
		{
			var sleepDelegate = (SleepTimeRenamedDelegate)ar.AsyncState;
			var renamedEventArgs = sleepDelegate.EndInvoke(ar);
			if(File.Exists(renamedEventArgs.newName))
			{
				WatchFile(renamedEventArgs.newName);
				UnwatchFile(renamedEventArgs.oldName);
				FileRenamed(renamedEventArgs);
				return;
			}
			var modifiedEventArgs = new FileModifiedEventArgs {fileName = renamedEventArgs.oldName};
			FileModified(modifiedEventArgs);
		}

	    /// <summary>
	    /// WatchFile does nothing if the original path is still in _watchedFiles. It restores a
	    /// watcher only if one was removed meanwhile, for example by OnFileDeleted.
	    /// </summary>
	    void RemoveOfficeFile(IAsyncResult ar)
		{
			var smtd = (SleepTimeModifiedDelegate) ar.AsyncState;
			var fileModifiedEventArgs = smtd.EndInvoke(ar);
	        lock (watchingList)
	            watchingList.Remove(fileModifiedEventArgs.fileName);
	        WatchFile(fileModifiedEventArgs.fileName);
            FileModified(fileModifiedEventArgs);
		}		
	}

	/// <summary>
	/// Event payloads are plain public fields filled in by the handlers above.
	/// </summary>
	public class FileCreatedEventArgs
	{
		public string fileName;
	}

	public class FileModifiedEventArgs
	{
		public string fileName;
	}
	public class FileRenamedEventArgs
	{
		public string oldName;
		public string newName;
	}

	public class FileRemovedEventArgs
	{
		public string fileName;
	}

	public class FolderCreatedEventArgs
	{
		public string folderName;
	}

	public class FolderMovedEventArgs
	{
		public string oldName;
		public string newName;
	}

	public class FolderDeletedEventArgs
	{
		public string folderName;
	}

	public class FolderChangedEventArgs
	{
		public string folderName;
	}

	// Delegates events

	public delegate void FileCreatedEventHandler(FileCreatedEventArgs args);
	/// <summary>
	/// Handlers get a single args object, with no sender.
	/// </summary>
	public delegate void FileModifiedEventHandler(FileModifiedEventArgs args);
	public delegate void FileRenamedEventHandler(FileRenamedEventArgs args);
	public delegate void FileRemovedEventHandler(FileRemovedEventArgs args);
	public delegate void FolderMovedEventHandler(FolderMovedEventArgs args);
	public delegate void FolderCreatedEventHandler(FolderCreatedEventArgs args);
	public delegate void FolderDeletedEventHandler(FolderDeletedEventArgs args);
	public delegate void FolderChangedEventHandler(FolderChangedEventArgs args);


}
