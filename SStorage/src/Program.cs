/*
 * Starts the Windows Forms application: it registers handlers for UI-thread and unhandled
 * exceptions, sets the UI and formatting cultures from settings, and stores the first command-line
 * argument. It then stops early if another process holds the instance lock or if the configuration
 * database beside the application is missing, showing a message in either case. Otherwise it
 * clears the database file's attributes, installs the global proxy and runs the main form until it
 * closes.
 */
using System;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.UI;
using System.Security.Permissions;
using System.IO;
using System.Threading;
using SOSLibrary.SosClasses;

namespace SStorage
{
    public class Program
    {
        /// <summary>
        /// Set by IsInstanceExists and never closed, so the byte lock lasts as long as the process.
        /// </summary>
        private static FileStream instanceLock;
        private static string sosFile;

        [STAThread]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Handlers are attached first, so exceptions from the later startup steps reach them.
            ThreadExceptionHandler handler = new ThreadExceptionHandler();
            Application.ThreadException += new ThreadExceptionEventHandler(handler.Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(handler.UnhandledExceptionHandler);
            // culture settings
            Thread.CurrentThread.CurrentUICulture = Settings.Application.GetCulture();
            Thread.CurrentThread.CurrentCulture = Settings.Application.GetSpecificCulture();

            // Only the first argument is kept, and any further arguments are ignored.
            if (args.Length > 0)
                sosFile = args[0];

            if (IsInstanceExists())
            {
                SOSMessageBox.Show(null, Settings.Application.ApplicationCaption + Resources.MB_AppIsRunning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
                return;
            }

            string fileName = Path.Combine(Services.SOSApplicationPath, "dbConfig.mdb");
            if (!File.Exists(fileName))
            {
                SysLog.Error(Resources.MB_DBMissing);
                SOSMessageBox.Show(null, Resources.MB_DBMissing, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // Normal replaces every other attribute, which clears a read-only flag on the database
            // file.
            File.SetAttributes(fileName, FileAttributes.Normal);
     
            SOSLibrary.Global.Proxy = new Proxy();
            Application.Run(new SStorageLib.FrmMain());
        }

        static bool IsInstanceExists()
        {
            // The name includes the version, so different versions do not block each other. The
            // static field keeps the lock file open for the whole run. A locked file, as Mono's
            // named Mutex is not shared between processes.
            instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), Application.ProductName + " " + Application.ProductVersion + ".lock"), FileMode.OpenOrCreate);
            // Locking the first byte throws IOException while another process holds it, and that
            // result means an instance is already running.
            try { instanceLock.Lock(0, 1); } catch (IOException) { return true; }
            return false;
        }
    }
}
