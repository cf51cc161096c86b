/*
 * Turns a page-changed notification into a managed WizardPages value that listeners read through
 * NewPageId. One constructor translates the ActiveX event's _WizardPageEnum page through an
 * explicit switch. The other takes a WizardPages value directly. Either way the page id is fixed
 * at construction and can only be read afterwards.
 */
using System;
using AxLocalBackupLib;
using LocalBackupLib;

namespace LocalBackup
{
    /// <summary>
    /// arrgs for WizardPageChanged event
    /// </summary>
    public class WizardPageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructors and exposed without a setter, so handlers sharing one
        /// args instance all see the same page.
        /// </summary>
        private WizardPages _newPageId;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="axWizardPageChangedEvent">ActiveX wizardpagechanged event args</param>
        public WizardPageChangedEventArgs(_DAxLocalBackupEvents_WizardPageChangedEvent axWizardPageChangedEvent)
        {
            // Each case maps by name rather than casting, so the result does not depend on the two
            // enums having matching numeric values.
            switch (axWizardPageChangedEvent.newPage)
            {
                case _WizardPageEnum.BackupTypePage:
                    _newPageId = WizardPages.BackupTypePage;
                    break;
                case _WizardPageEnum.BackupPreviousPage:
                    _newPageId = WizardPages.BackupPreviousPage;
                    break;
                case _WizardPageEnum.BackupManageSchedules:
                    _newPageId = WizardPages.BackupManageSchedules;
                    break;
                case _WizardPageEnum.BackupFilesetPage:
                    _newPageId = WizardPages.BackupFilesetPage;
                    break;
                case _WizardPageEnum.BackupExcludesPage:
                    _newPageId = WizardPages.BackupExcludesPage;
                    break;
                case _WizardPageEnum.BackupLocationPage:
                    _newPageId = WizardPages.BackupLocationPage;
                    break;
                // Some ActiveX member names differ in spelling from their WizardPages
                // counterparts, so match pages by these case labels and not by identical names.
                case _WizardPageEnum.BackupSsettingsPage:
                    _newPageId = WizardPages.BackupSettingsPage;
                    break;
                case _WizardPageEnum.BackupScheduletPage:
                    _newPageId = WizardPages.BackupSchedulePage;
                    break;
                case _WizardPageEnum.BackupProgressPage:
                    _newPageId = WizardPages.BackupProgressPage;
                    break;

                case _WizardPageEnum.RestoreLocationPage:
                    _newPageId = WizardPages.RestoreLocationPage;
                    break;
                case _WizardPageEnum.RestoreModePage:
                    _newPageId = WizardPages.RestoreModePage;
                    break;
                case _WizardPageEnum.RestoreFilesetPage:
                    _newPageId = WizardPages.RestoreFilesetPage;
                    break;
                case _WizardPageEnum.RestoreDestinationPage:
                    _newPageId = WizardPages.RestoreDestinationPage;
                    break;
                case _WizardPageEnum.RestoreSettingsPage:
                    _newPageId = WizardPages.RestoreSettingsPage;
                    break;
                case _WizardPageEnum.RestoreProgressPage:
                    _newPageId = WizardPages.RestoreProgressPage;
                    break;

                // NothingPage is a page the control actually reports, kept separate from
                // Undefined, which only the default branch produces.
                case _WizardPageEnum.NothingPage:
                    this._newPageId = WizardPages.NothingPage;
                    break;
                // Any page value without a case above yields Undefined instead of throwing, so
                // handlers should expect it.
                default:
                    _newPageId = WizardPages.Undefined;
                    break;
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newPageId">id of new page</param>
        public WizardPageChangedEventArgs(WizardPages newPageId)
        {
            // Stored with no check, so any WizardPages value, Undefined included, passes straight
            // through to NewPageId.
            _newPageId = newPageId;
        }
        /// <summary>
        /// ID os new page
        /// </summary>
        public WizardPages NewPageId
        {
            get
            {
                return _newPageId;
            }
        }
    }
}
