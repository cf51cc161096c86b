/*
 * Keeps a file watcher's watched set in line with the LiveProtect file list stored in the database
 * for the current login. Initialize must run first: it loads the list, starts watching each listed
 * path that exists on disk and marks the manager ready. Refresh does nothing until then;
 * afterwards it reloads the list, adds watches for new entries and drops watches for paths no
 * longer listed, logging and swallowing any failure.
 */
using System;
using SOSLibrary.SosClasses;
using DorbeVex.Common;
using DorbeVex.Common.Logging;

namespace EvriTro
{
    public class FileWatcherManager
    {
        private readonly VALSAFENFileWatcher fileWatcher;   
        /// <summary>
        /// Set only at the end of Initialize, so a Refresh that comes before it, or after an
        /// Initialize that threw, does nothing.
        /// </summary>
        private bool initialized;

        public FileWatcherManager(VALSAFENFileWatcher fileWatcher)
        {
            Guard.AgainstNull<VALSAFENFileWatcher>(fileWatcher, "fileWatcher");
            this.fileWatcher = fileWatcher;
        }

        public void Initialize()
        {
            Program.Log.Info("Initialize FileWatcherManager");
            Program.Log.Info("Loading [{0}] LiveProtect files from database...", Program.Login);
            var liveProtectFiles = ProtectListsService.GetLiveProtectFiles(Program.Login);
            Program.Log.Info("Successfully. Result collection contains [{0}] files", liveProtectFiles.Count);

            foreach (string fileName in liveProtectFiles)
            {
                // Paths listed in the database but absent on disk are skipped here, with only a
                // debug log entry.
                if (!System.IO.File.Exists(fileName))
                {
                    Program.Log.Debug("Doesn't exists [{0}]", fileName);
                    continue;
                }
                fileWatcher.WatchFile(fileName);
                Program.Log.Debug("Watching [{0}]", fileName);
            }
            initialized = true;
        }

        public void Refresh()
        {
            if (!initialized)
            {
                return;
            }

            Program.Log.Debug("Refreshing watching list for [{0}]", Program.Login);

            try
            {
                // All files from database
                var filesFromDB = ProtectListsService.GetLiveProtectFiles(Program.Login);
                var hashLivesFromDB = new System.Collections.Hashtable();
                var hashAllwatchedLiveProtectFiles = new System.Collections.Hashtable();

                // build files array for fast search
                foreach (string fileName in filesFromDB)
                {
                    // Hashtable.Add throws on a duplicate key, so a name listed twice ends the
                    // refresh in the catch below, after some watches may have been added and
                    // before any are removed.
                    hashLivesFromDB.Add(fileName, null);
                    // Activate watching if it is not active yet
                    if (!fileWatcher.GetWatchFileList.ContainsKey(fileName))
                    {
                        fileWatcher.WatchFile(fileName);
                    }
                }

                // build files array for fast search
                foreach (string fileName in fileWatcher.GetWatchFileList.Keys)
                {
                    // Copying the watched names first lets the loop below call UnwatchFile without
                    // iterating the watcher's own list. Example: database {a, b}, watched {b, c}:
                    // a is added above, c is removed below, b is left alone.
                    hashAllwatchedLiveProtectFiles.Add(fileName, null);
                }

                // Deactivate watching
                foreach (string fileName in hashAllwatchedLiveProtectFiles.Keys)
                {
                    if (!hashLivesFromDB.ContainsKey(fileName))
                    {
                        fileWatcher.UnwatchFile(fileName);
                    }
                }
            
            }
            catch (Exception ex)
            {
                Program.Log.Error(ex, "Can't refresh");
            }
        }
    }
}
