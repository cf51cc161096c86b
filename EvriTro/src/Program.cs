/*
 * Entry point that takes a login and an application name from the command line and stores them in
 * static fields that the other classes read. It hooks both unhandled-exception events to a fatal
 * log entry, then runs the main form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DorbeVex.UI;
using DorbeVex.Common.Logging;

namespace EvriTro
{
    public class Program
    {
        /// <summary>
        /// Name of the executing assembly, used as the logger name.
        /// </summary>
        internal static readonly string LiveProtectAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
        
        public static string Login;
        public static string AppName;
        private static ILog log;
        
        [STAThread]
        static void Main(string[] args) {
            // Exactly two arguments are required; any other count shows an error box and returns
            // before the form starts.
            if (args.Length != 2) {
                SOSMessageBox.Show(null,
                                   "Wrong parameters count. Application is terminating its work",
                                   "LiveProtect",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error); 
                
                Log.Info("Wrong parameters count. Application is terminating its work");
                Application.Exit();
                return;
            }
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            Login = args[0];
            // Surrounding double quotes are trimmed from the name, so "My App" with its quotes
            // becomes My App.
            AppName = args[1].Trim('"');
            
            Log.Info("Start [{0}]: Login=[{1}], AppName=[{2}]", Assembly.GetExecutingAssembly().GetName(), Login, AppName);
            Application.Run(new FrmMain());
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.Fatal((Exception)e.ExceptionObject);
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Log.Fatal(e.Exception);
        }

        internal static ILog Log
        {
            get
            {
                // Created on first use, so Main can log before anything else sets it up.
                return log ?? (log = LogManager.GetLog(LiveProtectAssemblyName));
            }
        }
    }
}
