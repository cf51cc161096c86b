/*
 * Contract for seven default folder paths: local backup, recovery, temp, images, logs, packages
 * and cache. Each path has a setter as well as a getter.
 */
namespace DorbeVex.Common
{
    public interface IFolderSettings
    { 
        string DefaultLocalBackupFolder { get; set; }

        string DefaultRecoveryFolder { get; set; }

        string DefaultTempDir { get; set; }

        string DefaultImagePath { get; set; }

        string DefaultPathToLogs { get; set; }
        
        string DefaultPackagesPath { get; set; }

        string DefaultCachePath { get; set; }
    }
} 
