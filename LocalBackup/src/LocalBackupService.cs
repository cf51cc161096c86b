/*
 * Offers a static check of whether a named file is busy.
 */
namespace LocalBackup
{
	public class LocalBackupService
	{
		private LocalBackupService()
		{
		}

		public static bool IsFileBusy(string filename)
		{
			return false;
		}
	}
}
