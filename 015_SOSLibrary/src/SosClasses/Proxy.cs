using DorbeVex.Common;

namespace SOSLibrary.SosClasses
{
    public class Proxy : IProxy
    {
        /// <summary>
        /// Web requests from here on go through the proxy of the internet settings.
        /// </summary>
        public Proxy()
        {
            Settings.InternetSettings.ApplyProxy();
        }
    }
}
