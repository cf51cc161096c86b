using System.IO;
using VSBackupVista;

namespace VSBackup
{
	public partial class CopyFileProcess
	{
		/// <summary>
		/// Performs copying of locked file under Windows Vista and later: the Vista helper copies
		/// it from a snapshot of its own and reports progress through OnVistaProgress.
		/// </summary>
		private void VscsCopyVista()
		{
			if (_cancel)
				return;
			CVSBackupClass vss = new CVSBackupClass();
			int success;
			string message;
			vss.OnVistaProgress += OnCopyProgressVista;
			vss.CopyFileW(_oldFileName, _newFileName, out success, out message);
			vss.OnVistaProgress -= OnCopyProgressVista;
			if (success == 0)
				throw new IOException(message);
		}
	}
}
