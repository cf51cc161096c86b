/*
 * Tests drive a VSBackup instance through its copy methods and check both the events it raises and
 * the bytes it writes. The constructor subscribes handlers that record each event name in a shared
 * list. The complete and error handlers also release a semaphore, which lets Finish wait for the
 * end of a copy. Each test gets its own temporary folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
    public class VSBackupTests : IDisposable
    {
        /// <summary>
        /// The Guid suffix gives each test instance a separate folder, so tests never see each
        /// other's files.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "VSBackupTests" + Guid.NewGuid())).FullName;
        private readonly VSBackup.VSBackup _server = new VSBackup.VSBackup();
        private readonly List<string> _events = new List<string>();
        /// <summary>
        /// Starts at zero, and each complete or error event adds one count for Finish to take.
        /// </summary>
        private readonly SemaphoreSlim _finished = new SemaphoreSlim(0);

        public VSBackupTests()
        {
            _server.OnCopyStart += (from, to) => Add("start");
            _server.OnCopyProgress += (from, to, kb, totalKB) => Add("progress");
            _server.OnCopyComplete += (from, to, result) => { Add(result.ToString()); _finished.Release(); };
            _server.OnCopyError += (from, to, code, message) => { Add(code.ToString()); _finished.Release(); };
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private void Add(string name)
        {
            // The lock is needed because events can arrive on another thread while the test thread
            // reads the list.
            lock (_events)
                _events.Add(name);
        }

        private string NewFile(string name)
        {
            byte[] data = new byte[300000];
            // Random contents make the byte comparisons after a copy meaningful.
            new Random().NextBytes(data);
            File.WriteAllBytes(Path.Combine(_dir, name), data);
            return Path.Combine(_dir, name);
        }

        private string[] Finish()
        {
            // Fails the test if no complete or error event arrives within ten seconds.
            Assert.True(_finished.Wait(10000));
            // Distinct collapses repeated progress events, keeping first-seen order, so start,
            // progress, progress, Success becomes start, progress, Success.
            lock (_events)
                return _events.Distinct().ToArray();
        }

        [Fact]
        public void CopyFileCopiesWithStartProgressAndComplete()
        {
            string source = NewFile("a"), copy = Path.Combine(_dir, "b");
            _server.CopyFile(source, copy);
            Assert.Equal(new[] { "start", "progress", "Success" }, Finish());
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
        }

        [Fact]
        public void MissingSourceRaisesOnCopyError()
        {
            _server.CopyFile(Path.Combine(_dir, "missing"), Path.Combine(_dir, "b"));
            Assert.Equal(new[] { "IncorrectUsage" }, Finish());
        }

        [Theory]
        [InlineData(true, "Success")]
        [InlineData(false, "General")]
        public void CopyFileSynchOverwritesOnlyWhenAsked(bool overwrite, string result)
        {
            string source = NewFile("a"), existing = NewFile("b");
            // Reads the expected bytes before copying: the source's bytes when overwriting,
            // otherwise the existing target's own bytes.
            byte[] expected = File.ReadAllBytes(overwrite ? source : existing);
            _server.CopyFileSynch(source, existing, overwrite);
            Assert.Equal(result, Finish().Last());
            Assert.Equal(expected, File.ReadAllBytes(existing));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CancelEndsTheCopyCancelled(bool paused)
        {
            string source = NewFile("a"), copy = Path.Combine(_dir, "b");
            ManualResetEventSlim progressed = new ManualResetEventSlim(), proceed = new ManualResetEventSlim();
            // Blocks the copy inside its first progress event until proceed is set, so pause and
            // cancel arrive while the copy is mid-way.
            _server.OnCopyProgress += (from, to, kb, totalKB) => { progressed.Set(); proceed.Wait(); };
            _server.CopyFile(source, copy);
            progressed.Wait();
            if (paused)
                _server.PauseCopy();
            _server.CancelCopy();
            proceed.Set();
            Assert.Equal(new[] { "start", "progress", "Cancelled" }, Finish());
            // A cancelled copy must leave no target file behind.
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void FileHeldWithoutSharingIsLockedAndCopiedThroughASnapshot()
        {
            string source = NewFile("a"), copy = Path.Combine(_dir, "b");
            Assert.False(_server.IsFileLocked(source));
            // FileShare.None makes other opens fail, so the file counts as locked, yet the copy
            // must still succeed with SuccessVscs.
            using (FileStream held = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Assert.True(_server.IsFileLocked(source));
                _server.CopyFile(source, copy);
                Assert.Equal("SuccessVscs", Finish().Last());
                // Reads through the held stream, the only open handle allowed, to compare against
                // the copy.
                byte[] data = new byte[held.Length];
                held.Read(data, 0, data.Length);
                Assert.Equal(data, File.ReadAllBytes(copy));
            }
        }
    }
}
