/*
 * Names the wizard's pages as numbered values and gives the callback signatures for reporting a
 * page change or a page-control change.
 */
namespace LocalBackup
{
	public enum WizardPages
	{
		/// <summary>
		/// Zero is the enum's default, so an unset page value reads as Undefined; later entries
		/// count upward, NothingPage being 1.
		/// </summary>
		Undefined = 0,
		NothingPage,
		BackupTypePage,
		BackupModePage,
		BackupPreviousPage,
		BackupManageSchedules,
		BackupFilesetPage,
		BackupExcludesPage,
		BackupLocationPage,
		BackupSettingsPage,
		BackupSchedulePage,
		BackupProgressPage,
		RestoreLocationPage,
		RestoreModePage,
		RestoreDestinationPage,
		RestoreFilesetPage,
		RestoreSettingsPage,
		RestoreProgressPage,
		EditScedulePage,
		SummaryPage

	}

	public delegate void WizardPageChangedHandler(object LocalBackupContainer, WizardPageChangedEventArgs PageChangedInfo);

	public delegate void WizardPageControlChangedHandler(object LocalBackupContainer, WizardPageControlChangedEventArgs ctrl);
}
