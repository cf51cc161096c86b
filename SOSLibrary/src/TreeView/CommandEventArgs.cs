using System;
using System.Collections;

namespace SOSLibrary.TreeView
{
    /// <summary>
    /// A context menu command of the tree (e.g. "Delete") with the tags of the items it acts on.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string commandName, IEnumerable tags)
        {
            CommandName = commandName;
            Tags = tags;
        }

        public string CommandName { get; private set; }
        public IEnumerable Tags { get; private set; }
    }
}
