using System;
using AxLocalBackupLib;
using LocalBackupLib;

namespace LocalBackup
{
    /// <summary>
    /// args for WizardPageControlChanged event
    /// </summary>
    public class WizardPageControlChangedEventArgs : EventArgs
    {
        private _WizardControlEnum _ctrl;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="e">event struct</param>
        public WizardPageControlChangedEventArgs(_DAxLocalBackupEvents_WizardPageControlChangedEvent e)
        {
            // Only the ctrl field is copied out of the ActiveX event struct. Handlers see nothing
            // else from it.
            _ctrl = e.ctrl;
        }
        /// <summary>
        /// Called Contol
        /// </summary>
        public _WizardControlEnum Ctrl
        {
            get
            {
                return _ctrl;
            }
        }
    }
}
