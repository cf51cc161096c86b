/*
 * Logs exceptions that escape application code and shows them to the user in a ShowException
 * dialog. The two public handlers match the WinForms Application.ThreadException and
 * AppDomain.UnhandledException event signatures. Both log through SysLog first, adding the thread
 * name when the sender is a Thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DorbeVex.Common
{
	public class ThreadExceptionHandler
	{
		public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			WriteLog(sender, e.Exception);
			ShowThreadExceptionDialog(e.Exception);
		}
		
        public void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
		{
			Exception e = args.ExceptionObject as Exception;
            WriteLog(sender, e);
            
            // The dialog is shown only when the runtime is terminating; for an
            // OutOfMemoryException a message box follows and then Application.Exit is called.
            if (args.IsTerminating)
            {
                ShowThreadExceptionDialog(e);
                if (args.ExceptionObject is OutOfMemoryException)
                {
                    MessageBox.Show(null, "You are out of memory. Application will now close.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Application.Exit();
                }
            }
        }

        private void WriteLog(object sender, Exception exc)
        {
            var thread = sender as Thread;
            if (thread != null)
                SysLog.Fatal(exc, "UnhandledException Thread [{0}]", thread.Name);
            else
                SysLog.Fatal(exc, "UnhandledException:");
        }

		private static void ShowThreadExceptionDialog(Exception ex)
		{
		    using (var d = new ShowException(ex) {ShowInTaskbar = true})
		        d.ShowDialog();
		}
	}
}
