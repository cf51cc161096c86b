/*
 * Copies one file through the Win32 CopyFileEx call, checking the arguments first and turning a
 * failed native call into an IOException that carries the system's error text. The caller's
 * progress routine is called as the copy runs, and its return value can stop the copy partway
 * through.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;

namespace VSBackup
{
	/// <summary>
	/// Wrapper for the CopyFileEx win32 function
	/// </summary>
	internal class CopyFileUtilities
	{
		[System.Security.SuppressUnmanagedCodeSecurity]
		[DllImport("Kernel32.dll", 
			 CharSet=CharSet.Auto, SetLastError=true)]
		private static extern bool CopyFileEx(
			string lpExistingFileName,
			string lpNewFileName,
			CopyProgressRoutine lpProgressRoutine,
			IntPtr lpData,
			ref bool pbCancel,
			CopyFileOptions dwCopyFlags);

		internal delegate CopyFileCallbackAction CopyProgressRoutine(
			long totalFileSize,
			long totalBytesTransferred,
			long streamSize,
			long streamBytesTransferred,
			int streamNumber,
			int callbackReason,
			IntPtr sourceFile,
			IntPtr destinationFile,
			IntPtr data);

		internal static void CopyFile(string source, string destination, CopyFileOptions options, CopyProgressRoutine callback)
		{
			/// check parameters
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (destination == null)
			{
				throw new ArgumentNullException("destination");
			}
			/// check options
			if ((options & ~CopyFileOptions.All) != 0)
			{
				// Rejects any bit outside CopyFileOptions.All before it reaches the native
				// call.
				throw new ArgumentOutOfRangeException("options");
			}
			
			bool cancel = false;
			// The cancel flag is never set here, so a copy can only be stopped by the progress
			// routine returning a cancel action.
			if (!CopyFileEx(source,
				destination, 
				callback, 
				IntPtr.Zero, 
				ref cancel, 
				options))
			{
				// The parameterless Win32Exception reads the last error that CopyFileEx recorded,
				// so it must be created before any other native call is made.
				Win32Exception ex = new Win32Exception();
				throw new IOException(ex.Message);
			}
		}
	}
}
