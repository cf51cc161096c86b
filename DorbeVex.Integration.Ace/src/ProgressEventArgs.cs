/*
 * Immutable progress report carrying processed and total byte counts, with the delegate type the
 * progress events here use; the reporting object is the sender.
 */
using System;

namespace DorbeVex.Integration.Ace
{
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);

	public class ProgressEventArgs : EventArgs
	{
		private ulong _progressSize;
		private ulong _totalSize;

		public ProgressEventArgs(ulong progressSize, ulong totalSize)
		{
			_progressSize = progressSize;
			_totalSize = totalSize;
		}
		public ulong ProgressSize
		{
			get
			{ return _progressSize; }
		}

		public ulong TotalSize
		{
			get
			{ return _totalSize; }
		}
	}
}
