/*
 * Immutable event data that names a button and carries whether it should be enabled and visible.
 */
using System;

namespace CyveTix
{
    public class ChangeButtonEventArgs : EventArgs
    {
        string _name;
        bool _enabled;
        bool _visible;

        public ChangeButtonEventArgs(string name, bool enabled, bool visible)
        {
            _name = name;
            _enabled = enabled;
            _visible = visible;
        }

        public string Name { get { return _name; } }
        public bool Enabled { get { return _enabled; } }
        public bool Visible { get { return _visible; } }
    }
}
