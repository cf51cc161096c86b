/*
 * GetSettings builds a new UploadAgentSettings for the given user on every call, loading that
 * user's settings each time, and also stores it in a field, replacing the previous one.
 */
#region

using System;
using System.Runtime.InteropServices;

#endregion

namespace DorbeVex.Integration.UploadAgent
{
    [Guid("571705da-0509-11e0-b88e-001d60af2322")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class UploadAgentSettingsFactory : IUploadAgentSettingsFactory
    {
        private UploadAgentSettings settings;

        #region IUploadAgentSettingsFactory Members

        public IUploadAgentSettings GetSettings(string userName)
        {
            settings = new UploadAgentSettings(userName);
            return settings;
        }

        #endregion
    }
}
