/*
 * Runs the API calls in sequence against one account, passing each ResultCode through Print, which
 * looks up and echoes its status message, and uses Success to decide which later steps run. The
 * online backup is polled until its status leaves RunningBackup. For recovery, the first system
 * and the first item found under the name part choose the file whose versions are listed; the last
 * version returned is recovered, and the copy is compared byte for byte with the original. The
 * local backup set is created only when it is missing, and its file's write time is polled to see
 * the backup land.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DorbeVex.Api;
using DorbeVex.Api.Online;
using DorbeVex.Api.Online.Backup;
using DorbeVex.Api.Online.Recover;
using SOSLibrary.TaskSheduler;
using Stubs.LocalBackup;

/// <summary>
/// What an outside caller of DorbeVex.Api does: it signs in, protects a folder and backs it up
/// online now, reads the last backup time and the storage used, finds the versions of a file and
/// recovers one through OnlineRecoveryApi, runs a local backup set and creates an account; each
/// call's result is printed. Run from the repository root:
/// MONO_IOMAP=all mono bin/ApiExample.exe login password folder file-name-part
/// </summary>
internal static class ApiExample
{
    /// <summary>
    /// One ClientAPI serves both Main and Print, so each status message comes from the same
    /// instance that made the call.
    /// </summary>
    private static readonly ClientAPI Api = new ClientAPI();

    private static void Main(string[] args)
    {
        // Exactly four arguments are needed; otherwise only the usage line is printed.
        if (args.Length != 4)
        {
            Console.WriteLine("Usage: ApiExample.exe login password folder file-name-part");
            return;
        }
        // The folder is resolved against the current directory, so the same absolute path is
        // protected online and saved into the local backup set.
        string login = args[0], password = args[1], folder = Path.GetFullPath(args[2]), name = args[3];
        string[] errorFiles, errorFolders, systems, items, sets;
        DateTime at;
        long bytes;

        var backup = new OnlineBackupApi();
        Print("OnlineBackupApi.Login", backup.Login(login, password));
        Print("ProtectFilesOrFolders", backup.ProtectFilesOrFolders(null, new[] { folder }, out errorFiles, out errorFolders), folder);
        Print("ClientAPI.Authenticate", Api.Authenticate(login, password));
        if (Print("BackupNowOnline", Api.BackupNowOnline()) == ResultCode.Success)
        {
            OnlineBackupStatus status;
            // The loop ends when the status call fails or the status is anything but
            // RunningBackup; it has no limit of its own.
            while (backup.GetOnlineBackupStatus(out status) == ResultCode.Success && status == OnlineBackupStatus.RunningBackup)
                Thread.Sleep(200);
        }
        Print("GetLastOnlineBackupTime", Api.GetLastOnlineBackupTime(out at), at.ToString());
        Print("RefreshRecoveryData", Api.RefreshRecoveryData());
        // The at set just above is overwritten here with the storage refresh time.
        Print("GetTotalOnlineStorageUsedInBytes", Api.GetTotalOnlineStorageUsedInBytes(out bytes, out at), bytes + " bytes, refreshed " + at);
        Print("GetTotalOnlineStorageInBytes", Api.GetTotalOnlineStorageInBytes(out bytes), bytes + " bytes");

        var recovery = new OnlineRecoveryApi();
        recovery.RecoveryItemStart += (key, file, version, size, target, done, total) => Console.WriteLine("  RecoveryItemStart {0} version {1}, {2} bytes, to {3}", file, version, size, target);
        recovery.RecoveryProgress += (step, type, done, total, stepDone, steps) => Console.WriteLine("  RecoveryProgress {0} ({1} of {2} steps), {3} of {4} bytes", step, stepDone, steps, done, total);
        recovery.RecoveryItemSuccess += (key, file, version, size, target, done, total) => Console.WriteLine("  RecoveryItemSuccess {0}, {1} of {2}", file, done, total);
        recovery.RecoveryError += (type, message) => Console.WriteLine("  RecoveryError {0}: {1}", type, message);
        recovery.Finish += result => Console.WriteLine("  Finish {0}", result);
        Print("OnlineRecoveryApi.Login", recovery.Login(login, password));
        Print("RefreshRecoveryCache", recovery.RefreshRecoveryCache());
        // The && short-circuits, so items is read only after GetSystems succeeded, and the file
        // name part goes in as FileNameTemplate.
        if (Print("GetSystems", recovery.GetSystems(out systems), Join(systems)) == ResultCode.Success
            && Print("GetRecoveryItemsForSystem", recovery.GetRecoveryItemsForSystem(systems[0], true, out items, new OnlineRecoveryProperties { FileNameTemplate = name }), Join(items)) == ResultCode.Success)
        {
            FileVersion[] versions;
            Print("GetFileVersionInfo", recovery.GetFileVersionInfo(items[0], systems[0], out versions),
                string.Join(", ", versions.Select(v => string.Format("version {0} of {1}, {2} KB", v.FileVersionID, v.VersionDate, v.Size))));
            string target = Path.Combine(Path.GetTempPath(), "ApiExample");
            // The last entry of versions as returned is the one recovered.
            var chosen = new RecoveryFileInfo { FilePath = items[0], SystemName = systems[0], FileVersionID = versions.Last().FileVersionID };
            // On success the copy, at target plus the item's file name, is compared byte for byte
            // with the file at items[0].
            if (Print("RecoverFilesOrFolders", recovery.RecoverFilesOrFolders(new[] { chosen }, null, target, false), "to " + target) == ResultCode.Success)
                Console.WriteLine("  {0} {1} {2}", Path.Combine(target, Path.GetFileName(items[0])),
                    File.ReadAllBytes(items[0]).SequenceEqual(File.ReadAllBytes(Path.Combine(target, Path.GetFileName(items[0])))) ? "matches" : "differs from", items[0]);
        }

        string setFile = Path.Combine(Path.GetTempPath(), "ApiExample.qic");
        // A set is made when the listing lacks ApiExample or its file in the temp folder is gone;
        // if the listing call fails, neither happens.
        if (Print("EnumerateLocalBackupSets", Api.EnumerateLocalBackupSets(out sets), Join(sets)) == ResultCode.Success && (!sets.Contains("ApiExample") || !File.Exists(setFile)))
        {
            // No set yet: one of the folder, saved as the local backup wizard's last page saves it.
            new BackupSet { Name = "ApiExample", Folders = folder }.Save(setFile, false);
            // Scheduled daily at 20:00 (today plus 20 hours), with BackupSet's assembly as the
            // program, "default" as the mode and the set file.
            TaskService.SaveTaskLocalBackup(new TaskTimeDaily(DateTime.Today.AddHours(20), "HH:mm"), "ApiExample",
                typeof(BackupSet).Assembly.Location, "default", setFile);
            Print("EnumerateLocalBackupSets", Api.EnumerateLocalBackupSets(out sets), Join(sets));
        }
        // The write time before the run is the baseline; the loop polls 50 times at 200 ms, about
        // ten seconds at most, for it to change.
        DateTime before = File.GetLastWriteTime(setFile);
        if (Print("BackupNowLocal", Api.BackupNowLocal("ApiExample")) == ResultCode.Success)
        {
            for (int i = 0; i < 50 && File.GetLastWriteTime(setFile) == before; i++)
                Thread.Sleep(200);
            Console.WriteLine("  {0}: {1} bytes, written {2}", setFile, new FileInfo(setFile).Length, File.GetLastWriteTime(setFile));
        }

        Print("CreateAccount", Api.CreateAccount("New", login + "-new", password, login + "@example.com"), login + "-new");
    }

    /// <summary>Prints the call's result with its message.</summary>
    private static ResultCode Print(string call, ResultCode result, string detail = "")
    {
        string message;
        // The code is passed as a long to look up its message.
        Api.GetStatusMessage((long)result, out message);
        Console.WriteLine("{0}: {1} ({2}) {3}", call, result, message, detail);
        // Returning the result lets a caller test it inline.
        return result;
    }

    private static string Join(string[] list)
    {
        // A null list, such as an out array left unset by a failed call, prints as an empty
        // string.
        return list == null ? string.Empty : string.Join(", ", list);
    }
}
