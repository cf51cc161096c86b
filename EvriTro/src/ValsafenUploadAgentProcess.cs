/*
 * Uploads the queued files through an external agent process. Start writes each queued path into
 * the live backup and clears the queue under a lock on its SyncRoot, then exports the
 * pending-files table and launches sosuploadagent.exe. When the process exits, OnExited calls
 * Start again if more paths were queued while it ran, so cycles repeat until an exit finds the
 * queue empty. The static property tells callers whether an agent process is already running.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;

namespace EvriTro
{
    public class ValsafenUploadAgentProcess
    {
        /// <summary>
        /// GetProcessesByName already filters by name; the loop checks the name again without
        /// regard to case. Any exception is logged and reported as not running.
        /// </summary>
        public static bool ValsafenUploadAgentIsRuning
        {

            get
            {
                
                try
                {
                    Program.Log.Info("Detecting wether ValsafenUploadAgent is runing...");
                    var processes = Process.GetProcessesByName("sosuploadagent");
                    foreach (var process in processes)
                    {
                       
                        if (process.ProcessName.ToUpper() == "SOSUPLOADAGENT")
                        {
                            Program.Log.Info("Detected");
                            return true;
                        }
                    }
                    Program.Log.Info("Not detected");
                    return false;
                }
                catch (Exception e)
                {
                    Program.Log.Error(e);
                    return false;
                }
            }
        }
      
        private StringCollection _filesToProtect = new StringCollection();

        /// <summary>
        /// Keeps the caller's collection itself, so paths the caller adds later are seen here.
        /// Count is read for the log, so null can't be passed.
        /// </summary>
        public ValsafenUploadAgentProcess(StringCollection filesToProtect)
        {
                Program.Log.Info("Init ValsafenUploadAgent Process: [{0}] files to protect.",filesToProtect.Count);
            _filesToProtect = filesToProtect;
        }

        public void Start()
        {
            // An empty queue skips the writes, but the export and the agent launch still run.
            if (_filesToProtect != null && _filesToProtect.Count > 0)
            {
                // The watcher's threads add to the list under the same lock.
                lock (_filesToProtect.SyncRoot)
                {
                    if (Program.Log.IsDebugEnabled)
                    {
                        var files = new string[_filesToProtect.Count];
                        _filesToProtect.CopyTo(files, 0);
                        Program.Log.Debug("Writing files into LiveBackup: [{0}]", string.Join("; ", files));
                    }
                    // One account object is shared by every write in this pass.
                    var valsafenAccount = new SOSLibrary.Account(Program.Login);
                    foreach (var file in _filesToProtect)
                    {
                        SOSLibrary.SosClasses.LiveProtect.WriteFileIntoLiveBackup(file, valsafenAccount);
                    }
                    Program.Log.Info("Clear FilesToProtect list");
                    // Cleared inside the same lock, so a path added by another thread can't be
                    // cleared before it is written.
                    _filesToProtect.Clear();
                }
            }
            Program.Log.Info("Call ExportDataFromtbl_liveBackupFilesToBeProcessed");
            SOSLibrary.SosClasses.LiveProtect.ExportDataFromtbl_liveBackupFilesToBeProcessed(Program.Login);
            var processUploadAgent = new System.Diagnostics.Process();
            processUploadAgent.StartInfo.FileName = Application.StartupPath + @"\sosuploadagent.exe";
            // Quotes in the login are escaped so it stays one argument, and null becomes empty.
            // For example, login a"b gives backupnow "a\"b" liveprotect.
            processUploadAgent.StartInfo.Arguments = string.Format("backupnow \"{0}\" liveprotect",
                                                                   (Program.Login ?? string.Empty).Replace("\"", "\\\""));
            Program.Log.Info("Starting ValsafenUploadAgent: [{0}] with arguments [{1}]",
                             processUploadAgent.StartInfo.FileName, processUploadAgent.StartInfo.Arguments);
            // Without this the Exited event is never raised. The handler runs on a thread other
            // than the caller's.
            processUploadAgent.EnableRaisingEvents = true;
            processUploadAgent.Exited += OnExited;
            processUploadAgent.Start();
        }

        /// <summary>
        /// Each retry creates a new Process, and each exit may start another cycle.
        /// </summary>
        private void OnExited(object sender, EventArgs e)
        {
            Program.Log.Info("ValsafenUploadAgent process Exit");
            if (_filesToProtect != null && _filesToProtect.Count > 0)
            {
                Program.Log.Info("Not all files were protected");
                if (Program.Log.IsWarnEnabled)
                {
                    string[] files;
                    // Copied under the lock because the watcher threads may add to the list while
                    // the log line is built.
                    lock (_filesToProtect.SyncRoot)
                    {
                        files = new string[_filesToProtect.Count];
                        _filesToProtect.CopyTo(files, 0);
                    }
                    Program.Log.Warn("The following were not protected: [{0}]", string.Join("; ", files));
                }
                // An exception here would end the program. A failed write leaves the files queued;
                // a failed launch leaves them written for the agent's next run.
                try
                {
                    Start();
                }
                catch (Exception ex)
                {
                    Program.Log.Error(ex);
                }
            }
        }
    }
}
