/*
 * Contract for one extraction job: set archive and destination, call Start, then follow Starting,
 * Progress, Finished and State.
 */
namespace DorbeVex.Integration.Ace {
	using System;

	public enum UncompressState { SuccessfullyComplete, ErrorComplete, Working, NotStarting }

	public interface IUncompressable
	{
        string ArchiveFileName { set; }

		string DestinationDir { set; }

		UncompressState State { get; }

		event ProgressEventHandler Progress;
		event System.EventHandler Starting;
		event System.EventHandler Finished;

		void Start();
	}
}
