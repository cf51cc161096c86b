/*
 * Declares the handler signature for events that carry a ChangeButtonEventArgs payload.
 */
namespace CyveTix
{
    public delegate void ChangeButtonEventHandler (object sender, ChangeButtonEventArgs e);
}
