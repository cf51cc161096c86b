/*
 * Runs the smart scanner over a temp folder. The constructor excludes each personal folder,
 * includes the temp root and excludes its skip subfolder, so the scan sees only the files that
 * Scan makes. Scan creates them, stops the third accumulator, scans the enabled ones and blocks
 * until ScanComplete. The tests then read the accumulators' results, change ticks through a unit
 * of work, try the folder inclusion rules and round-trip the settings through the repository.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using DorbeVex.Common;
using DorbeVex.Data.Repositories;
using DorbeVex.Library.FileSystem.SmartScanner;
using Xunit;

namespace Tests
{
    public class SmartScannerTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly ScanSettings settings = new ScanSettings();

        /// <summary>Runs what the scanner hands to the form's thread at once, on the scan thread.</summary>
        class Owner : ISynchronizeInvoke
        {
            public bool InvokeRequired { get { return false; } }
            /// <summary>
            /// BeginInvoke returns null instead of an IAsyncResult, and EndInvoke ignores its
            /// argument.
            /// </summary>
            public IAsyncResult BeginInvoke(Delegate method, object[] args) { method.DynamicInvoke(args); return null; }
            public object EndInvoke(IAsyncResult result) { return null; }
            public object Invoke(Delegate method, object[] args) { return method.DynamicInvoke(args); }
        }

        public SmartScannerTests()
        {
            Directory.CreateDirectory(root);
            // ToList takes a copy, so the loop does not enumerate the collection that Exclude is
            // called on.
            foreach (string folder in settings.PersonalFolders.ToList())
                settings.Exclude(folder);
            settings.Include(root);
            // skip lies inside the included root, so skip/old.doc must stay out of Documents.
            settings.Exclude(Path.Combine(root, "skip"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        void Make(string name, int size)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, name)));
            // The files are all zeros; the scan is checked only by their names, extensions and
            // sizes.
            File.WriteAllBytes(Path.Combine(root, name), new byte[size]);
        }

        SmartScannerAccumulator[] Scan()
        {
            // Documents should end up with report.doc and letter.docx, 2048 + 3000 = 5048 bytes.
            // notes.txt, skip/old.doc and .hidden/x.doc are not among them, and only photo.JPG,
            // with its upper-case extension, is a checked image.
            Make("report.doc", 2048); Make("letter.docx", 3000); Make("notes.txt", 10);
            Make("photo.JPG", 20000); Make("icon.png", 100); Make("song.mp3", 200000);
            Make("sub/clip.mp4", 200000); Make("skip/old.doc", 2048); Make(".hidden/x.doc", 2048);
            var done = new ManualResetEvent(false);
            var scanner = new SmartScanner(settings, new Owner());
            scanner.ScanComplete += delegate { done.Set(); };
            SmartScannerAccumulator[] accumulators = settings.Accumulators();
            // Stopping Music (index 2) before the start leaves it disabled, so the Enabled filter
            // drops it and it counts no files.
            scanner.ScanStop(accumulators[2]);
            scanner.ScanStart(accumulators.Where(a => a.Enabled).ToArray(), a => { });
            // This waits ten seconds at most; IsScanning must be false once ScanComplete has
            // fired.
            Assert.True(done.WaitOne(10000));
            Assert.False(scanner.IsScanning);
            return accumulators;
        }

        [Fact]
        public void ScanSortsFilesByKindAndSizeSkippingExcludedFoldersAndDisabledKinds()
        {
            SmartScannerAccumulator[] accumulators = Scan();
            Assert.Equal(new[] { "Documents", "Images", "Music", "Videos" }, accumulators.Select(a => a.Name));
            Assert.Equal(new[] { "letter.docx", "report.doc" }, accumulators[0].CheckedFilesPathes.Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(5048UL, accumulators[0].CheckedFilesSize);
            Assert.Equal(new[] { "photo.JPG" }, accumulators[1].CheckedFilesPathes.Select(Path.GetFileName));
            Assert.False(accumulators[2].Enabled);
            Assert.Equal(0, accumulators[2].TotalFilesCount);
            // The video in sub sits under a parent node whose Path is the sub folder.
            Assert.Equal(Path.Combine(root, "sub"), accumulators[3].Get(0).Parent.Path);
        }

        [Fact]
        public void CheckedFilesChangeThroughTheUnitOfWork()
        {
            SmartScannerAccumulator documents = Scan()[0];
            var work = new SmartScannerAccumulatorUnitOfWork(documents);
            // Checking a node that is already checked records no change.
            work.CheckNode(documents.Get(0), true);
            Assert.False(work.HasChanges());
            work.UncheckAll();
            Assert.True(work.HasChanges());
            Assert.Equal(0, documents.CheckedFilesCount);
            // Rollback brings both documents back as checked.
            work.Rollback();
            Assert.Equal(2, documents.CheckedFilesCount);
            work.CheckNode(documents.Get(1), false);
            // After Commit only the first node stays checked and HasChanges is false again.
            work.Commit();
            Assert.False(work.HasChanges());
            Assert.Equal(new[] { documents.Get(0).Path }, documents.CheckedFilesPathes);
        }

        [Fact]
        public void FolderIsAddedOnlyOutsideTheListAndTheSystemFolders()
        {
            IncludeResult result;
            // A false result carries the reason: root is already listed, sub lies under an
            // included folder, skip is excluded and /usr/share is a system folder.
            Assert.False(settings.TryIncludeDirectory(root, out result));
            Assert.Equal(IncludeResult.ExistsAndIncluded, result);
            settings.TryIncludeDirectory(Path.Combine(root, "sub"), out result);
            Assert.Equal(IncludeResult.ParentIsIncluded, result);
            settings.TryIncludeDirectory(Path.Combine(root, "skip"), out result);
            Assert.Equal(IncludeResult.ExistsButExcluded, result);
            settings.TryIncludeDirectory("/usr/share", out result);
            Assert.Equal(IncludeResult.NotAllowed, result);
            // root + "2" only shares the prefix with root, so it counts as a separate folder and
            // is added.
            Assert.True(settings.TryIncludeDirectory(root + "2", out result));
            Assert.Equal(new[] { root, root + "2" }, settings.IncludeFolders);
        }

        [Fact]
        public void SettingsAreThereAgainAfterSave()
        {
            var repository = new ScanSettingsRepository();
            // The real settings file is deleted inside this block and KeptFile writes it back when
            // the block ends.
            using (new KeptFile(KeptFile.ScanSettings))
            {
                File.Delete(KeptFile.ScanSettings);
                // With no file, Load gives null rather than default settings.
                Assert.Null(repository.Load());
                settings.ScanAll = true;
                settings.Accumulators()[2].Enabled = false;
                // The image size filter runs from 5 KB to 2 GB, and both ends must come back with
                // their units.
                settings.Accumulators()[1].FilterFileSize = new FilterSize(new FileSize(5, SizeUnit.Kb), new FileSize(2, SizeUnit.Gb));
                repository.Save(settings);

                ScanSettings loaded = repository.Load();
                Assert.True(loaded.ScanAll);
                Assert.Equal(settings.IncludeFolders, loaded.IncludeFolders);
                Assert.Equal(settings.ExcludeFolders, loaded.ExcludeFolders);
                Assert.Equal(new[] { true, true, false, true }, loaded.Accumulators().Select(a => a.Enabled));
                Assert.Equal(new FileSize(5, SizeUnit.Kb), loaded.Accumulators()[1].FilterFileSize.MinSize);
                Assert.Equal(new FileSize(2, SizeUnit.Gb), loaded.Accumulators()[1].FilterFileSize.MaxSize);
            }
        }
    }
}
