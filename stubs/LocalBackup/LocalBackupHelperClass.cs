// Stand-in for the LocalBackup helper COM class (LocalBackupLib.LocalBackupHelperClass, CLSID
// 44C656E6), whose ComImport class in LocalBackupLib Mono can't create: the same name, managed. A caller that
// references LocalBackupLib too takes it under an alias, so that this class is the one its name reaches.
namespace LocalBackupLib
{
    using System.IO;

    public class LocalBackupHelperClass
    {
        /// <summary>Deletes the backup file, which holds every backup of its set.</summary>
        public void RemoveBackupSets(string bstrFullPathToBackup)
        {
            File.Delete(bstrFullPathToBackup);
        }
    }
}
