/*
 * Runs one extraction of an archive into a folder synchronously on the calling thread, and reports
 * it through the IUncompressable events and State. Start sets State to Working, raises Starting,
 * then hands the work to AceWrapper.ExtractFile while relaying its Progress events with this
 * object as sender. Any exception is logged and becomes ErrorComplete, and Finished is raised last
 * however the run ended.
 */
using System;

namespace DorbeVex.Integration.Ace
{
using DorbeVex.Common;

	public class UncompressAceProcess : IUncompressable
	{
		private string _archiveFileName;
		private string _destinationDir;
		private UncompressState _state;

		/// <summary>
		/// Constructor.
		/// </summary>
		public UncompressAceProcess(string archiveFile, string finalDirectory)
		{
			Guard.AgainstNullOrEmpty(archiveFile, "archiveFile");
			Guard.AgainstNullOrEmpty(finalDirectory, "finalDirectory");

			_archiveFileName = archiveFile;
			_destinationDir = finalDirectory;
			_state = UncompressState.NotStarting;
		}

	    public string ArchiveFileName
	    {
            // Unlike the constructor, the setters store values unchecked; Start uses whatever
            // values are current when it runs.
            set { _archiveFileName = value; }
	    }

        public string DestinationDir
		{
			set { _destinationDir = value; }
		}

		#region IUncompressable Members

		public event ProgressEventHandler Progress;

		public event EventHandler Starting;

		public event EventHandler Finished;

		public UncompressState State
		{
			get { return _state; }
		}

		public void Start()
		{
			try
			{
				// State is set before Starting fires, so Starting handlers already see Working; an
				// exception thrown by a Starting handler also ends as ErrorComplete.
				_state = UncompressState.Working;

				OnStarting();
				AceWrapper ace = new AceWrapper();
				ace.Progress += new ProgressEventHandler(this.ace_Progress);
				
				// ExtractFile throws when the library fails to start or to extract, which ends
				// as ErrorComplete.
				ace.ExtractFile(_archiveFileName, _destinationDir);
                ace.Progress -= new ProgressEventHandler(this.ace_Progress);
                _state = UncompressState.SuccessfullyComplete;
			}
			catch (Exception ex)
			{
				SysLog.Error(ex, "Error ace decompressing.");
                _state = UncompressState.ErrorComplete;
			}
			finally
			{
				// Finished runs after the state is final, so its handlers read
				// SuccessfullyComplete or ErrorComplete.
				OnFinished();
			}
		}

        #endregion

        #region Protected Members

        protected void OnProgress(ulong progressSize, ulong totalSize)
		{
			if (Progress != null)
			{
				Progress(this, new ProgressEventArgs(progressSize, totalSize));
			}
		}

		protected void OnStarting()
		{
			if (Starting != null)
			{
				Starting(this, System.EventArgs.Empty);
			}
		}

		protected void OnFinished()
		{
			if (Finished != null)
			{
				Finished(this, System.EventArgs.Empty);
			}
		}
		#endregion

        #region Event Handlers

		private void ace_Progress(object sender, ProgressEventArgs args)
		{
			this.OnProgress(args.ProgressSize, args.TotalSize);
		}
        #endregion
	}
}
