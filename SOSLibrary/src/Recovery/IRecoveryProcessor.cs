using System;
using DorbeVex.Api.Online;

namespace SOSLibrary.Recovery
{
    /// <summary>
    /// Recovers versions from the server, with events for each version and step.
    /// </summary>
    public interface IRecoveryProcessor
    {
        event EventHandler<RecoveryErrorEventArgs> RecoveryError;
        event EventHandler<RecoveryItemEventArgs> RecoveryItemStart;
        event EventHandler<RecoveryItemEventArgs> RecoveryItemSuccess;
        event EventHandler<RecoveryProgressEventArgs> RecoveryProgress;
        event EventHandler<FinishRecoverEventArgs> Finish;

        /// <summary>
        /// Recovers the versions; returns when all are done.
        /// </summary>
        RecoverResult Run();
    }
}
