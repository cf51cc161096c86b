using DorbeVex.Library.WSProtect;
using DorbeVex.Web.UserService;

namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// The proxies of the server's web services.
    /// </summary>
    public static class WS
    {
        public static ProtectSvc GetProtect()
        {
            return new ProtectSvc();
        }

        public static UserService GetUsers()
        {
            return new UserService();
        }
    }
}
