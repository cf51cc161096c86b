/*
 * Signature for command events that carry CommandEventArgs with their sender.
 */
namespace SOSLibrary.TreeView
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs args);
}
