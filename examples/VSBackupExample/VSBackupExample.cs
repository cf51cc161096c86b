/*
 * Drives the copy server through one scenario after another, each waiting for its end events
 * before the next starts. The event handlers share state with Main: Finished is released once per
 * OnCopyComplete or OnCopyError and counted off by WaitFor, Progressed wakes Main at a progress
 * event, _progressEvents counts progress events and _cancelOnProgress makes the progress handler
 * cancel the copy. Files of random bytes are made fresh in a temp folder, which is deleted at the
 * end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using VSBackup;

/// <summary>
/// What a COM caller of the file copy server does: it creates VSBackup.VSBackup, listens to its
/// events and calls it through IVSBackup. Run from the repository root: mono bin/VSBackupExample.exe
/// </summary>
internal static class VSBackupExample
{
    /// <summary>
    /// A semaphore keeps count of releases, so end events raised before WaitFor starts waiting are
    /// not lost; Progressed resets itself after each wait it releases.
    /// </summary>
    private static readonly SemaphoreSlim Finished = new SemaphoreSlim(0);
    private static readonly AutoResetEvent Progressed = new AutoResetEvent(false);
    private static int _progressEvents;
    private static bool _cancelOnProgress;

    private static void Main()
    {
        string dir = Path.Combine(Path.GetTempPath(), "VSBackupExample");
        if (Directory.Exists(dir))
            Directory.Delete(dir, true);
        string source = Directory.CreateDirectory(Path.Combine(dir, "source")).FullName;
        string target = Directory.CreateDirectory(Path.Combine(dir, "copy")).FullName;
        Random random = new Random();
        for (int i = 1; i <= 3; i++)
        {
            // 1 << (3 * i + 15) for i = 1, 2, 3 gives 2^18, 2^21 and 2^24 bytes, that is 256 KB, 2
            // MB and 16 MB.
            byte[] data = new byte[1 << (3 * i + 15)];
            random.NextBytes(data);
            File.WriteAllBytes(Path.Combine(source, "file" + i + ".bin"), data);
        }

        VSBackup.VSBackup server = new VSBackup.VSBackup();
        // The same object is called through IVSBackup and subscribed to through its class events.
        IVSBackup copier = server;
        server.OnCopyStart += (from, to) => Console.WriteLine("  start     {0}", Path.GetFileName(from));
        server.OnCopyProgress += (from, to, kb, totalKB) =>
        {
            Console.WriteLine("  progress  {0}: {1} of {2} KB", Path.GetFileName(from), kb, totalKB);
            // Interlocked because the handler can run on another thread while Main reads the
            // count.
            Interlocked.Increment(ref _progressEvents);
            Progressed.Set();
            if (_cancelOnProgress)
                copier.CancelCopy();
        };
        server.OnCopyComplete += (from, to, result) =>
        {
            Console.WriteLine("  complete  {0}: {1}", Path.GetFileName(from), result);
            Finished.Release();
        };
        server.OnCopyError += (from, to, code, message) =>
        {
            Console.WriteLine("  error     {0}: {1}, {2}", Path.GetFileName(from), code, message);
            Finished.Release();
        };

        Console.WriteLine("Copy a folder's files, pausing for a second at the first progress event:");
        string[] sources = Directory.GetFiles(source).OrderBy(f => f).ToArray();
        string[] copies = sources.Select(f => Path.Combine(target, Path.GetFileName(f))).ToArray();
        copier.CopyFiles(sources, copies);
        // Blocks until the first progress event, then counts how many more arrive during a
        // one-second pause.
        Progressed.WaitOne();
        copier.PauseCopy();
        int before = _progressEvents;
        Thread.Sleep(1000);
        int whilePaused = _progressEvents - before;
        copier.ResumeCopy();
        Console.WriteLine("  ({0} progress events while paused)", whilePaused);
        // Three sources, so three end events.
        WaitFor(sources.Length);
        for (int i = 0; i < sources.Length; i++)
            Console.WriteLine("  {0} matches its source: {1}", Path.GetFileName(copies[i]), File.ReadAllBytes(sources[i]).SequenceEqual(File.ReadAllBytes(copies[i])));

        Console.WriteLine("Cancel a copy at its first progress event:");
        string cancelled = Path.Combine(target, "cancelled.bin");
        _cancelOnProgress = true;
        copier.CopyFile(sources[2], cancelled);
        WaitFor(1);
        // Reset so that later copies are not cancelled at their progress events.
        _cancelOnProgress = false;
        Console.WriteLine("  the cancelled copy was removed: {0}", !File.Exists(cancelled));

        Console.WriteLine("Copy a file that this program holds open without sharing:");
        // FileShare.None holds the source locked during the copy; its bytes are read back through
        // the same held stream for the comparison.
        using (FileStream held = new FileStream(sources[0], FileMode.Open, FileAccess.Read, FileShare.None))
        {
            string copy = Path.Combine(target, "held.bin");
            Console.WriteLine("  locked: {0}, on a local drive: {1}", copier.IsFileLocked(sources[0]), copier.IsFileLocal(sources[0]));
            copier.CopyFile(sources[0], copy);
            WaitFor(1);
            byte[] data = new byte[held.Length];
            held.Read(data, 0, data.Length);
            Console.WriteLine("  held.bin matches its source: {0}", File.Exists(copy) && data.SequenceEqual(File.ReadAllBytes(copy)));
        }

        Console.WriteLine("Copy synchronously over an existing file, first without, then with overwrite:");
        // The first call leaves copies[1] with file2's bytes if it will not overwrite; the second
        // replaces them with file1's; WaitFor(2) counts one end event for each call.
        copier.CopyFileSynch(sources[0], copies[1], false);
        Console.WriteLine("  kept: {0}", File.ReadAllBytes(sources[1]).SequenceEqual(File.ReadAllBytes(copies[1])));
        copier.CopyFileSynch(sources[0], copies[1], true);
        Console.WriteLine("  overwritten: {0}", File.ReadAllBytes(sources[0]).SequenceEqual(File.ReadAllBytes(copies[1])));
        WaitFor(2);

        Console.WriteLine("Copy a file that does not exist:");
        // A missing source ends in OnCopyError or OnCopyComplete, and WaitFor counts either one.
        copier.CopyFile(Path.Combine(source, "missing.bin"), Path.Combine(target, "missing.bin"));
        WaitFor(1);
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Waits for that many OnCopyComplete or OnCopyError events, then for the server's copy thread
    /// to end: until then a new copy is refused with "Copy is in process".
    /// </summary>
    private static void WaitFor(int events)
    {
        // Each Wait takes one release, so the count of events must match the copies started.
        for (int i = 0; i < events; i++)
            Finished.Wait();
        Thread.Sleep(200);
    }
}
