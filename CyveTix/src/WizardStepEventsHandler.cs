/*
 * Declares the handler signature for events that report a new total size.
 */
namespace CyveTix
{
    public delegate void ChangeTotalSizeEventHandler (object sender, ChangeTotalSizeEventArgs args);
}
