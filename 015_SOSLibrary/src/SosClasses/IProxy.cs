namespace SOSLibrary.SosClasses
{
    /// <summary>
    /// The client of the server's web services.
    /// </summary>
    public interface IProxy
    {
    }
}
