using SOSLibrary.SosClasses;

namespace SOSLibrary
{
    /// <summary>
    /// State of the running client: its server proxy and the signed-in user.
    /// </summary>
    public static class Global
    {
        public static IProxy Proxy { get; set; }

        /// <summary>
        /// The login of the last successful sign-in as the server spells it.
        /// </summary>
        public static string Login { get; set; }

        public static Account Account { get; set; }
    }
}
