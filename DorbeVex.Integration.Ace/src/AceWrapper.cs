using System;
using System.IO;

namespace DorbeVex.Integration.Ace
{
    using DorbeVex.Common;

    /// <summary>
	/// Wrap Ace calls.
	/// </summary>
	public class AceWrapper
	{
		/// <summary>
		/// Method to compress the source file using Ace API.
		/// </summary>
		public void CompressFile(string initialFile, string finalFile)
		{
			Guard.AgainstNullOrEmpty(initialFile, "initialFile");
			Guard.AgainstNullOrEmpty(finalFile, "finalFile");

			// Both FileInfo objects read the same path; the folder of the target archive is where
			// the library is set up.
			string fileDirectory = (new FileInfo(finalFile)).DirectoryName;
			FileInfo finalFileInfo = new FileInfo(finalFile);

			// An existing target is removed first, so each call writes a fresh archive.
			if (finalFileInfo.Exists)
			{
				finalFileInfo.Delete();
			}

			AceWrap ace = new AceWrap();
			ace.Progress += new ProgressEventHandler(this.ace_Progress);
			// When the library does not initialise, nothing is added and an error is raised.
			if (ace.CallAceInitDll(fileDirectory))
			{
				// Passes an empty string and 0 as the third and fourth arguments.
				ace.CallAceAdd(finalFile, initialFile, "", 0, false);
			}
			else
			{
				throw new InvalidOperationException(string.Format("Ace library could not be initialised for {0}", fileDirectory));
			}
			ace.Progress -= new ProgressEventHandler(this.ace_Progress);
		}

		/// <summary>
		/// Method to extract Ace file.
		/// </summary>
		public void ExtractFile(string initialFile, string finalDirectory)
		{
			AceWrap ace = new AceWrap();
			ace.Progress += new ProgressEventHandler(this.ace_Progress);
			// Initialisation uses the destination folder; if it fails an exception is thrown.
			if (ace.CallAceInitDll(finalDirectory))
			{
                // The result of the extraction is logged, and a failure is thrown.
                bool extracted = ace.CallAceExtract(initialFile, finalDirectory, 0);
                string str = extracted ? "File {0} has been decompressed successfuly" : "Error decompressing {0} file";
				SysLog.Info(str, initialFile);
				if (!extracted)
				{
					throw new InvalidOperationException(string.Format(str, initialFile));
				}
			}
			else
			{
				throw new InvalidOperationException(string.Format("Ace library could not be initialised for {0}", finalDirectory));
			}
			// Skipped when an exception escapes, leaving the handler attached to the local
			// AceWrap.
			ace.Progress -= new ProgressEventHandler(this.ace_Progress);
		}

		public event ProgressEventHandler Progress;
		protected void OnProgress(ulong progressSize, ulong totalSize)
		{
			if (Progress != null)
			{
				Progress(this, new ProgressEventArgs(progressSize, totalSize));
			}
		}

		#region Private Members
		/// <summary>
		/// Forwards progress from AceWrap with this wrapper as sender.
		/// </summary>
		private void ace_Progress(object sender, ProgressEventArgs args)
		{
			this.OnProgress(args.ProgressSize, args.TotalSize);
		}
		#endregion
    }
}
