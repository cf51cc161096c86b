using System.Collections.Generic;

namespace DorbeVex.Library.LiveRecovery
{
    /// <summary>
    /// Keeps the live recovery pairs (local folder and remote folder of a system) of each account.
    /// </summary>
    public interface ILiveRecoveryDataProvider
    {
        void SaveConfig(IList<LiveRecoveryConfig> configCollection);
        List<LiveRecoveryConfig> LoadConfig(long accountId);
    }
}
