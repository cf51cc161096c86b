/*
 * Checks ProtectManager's tick bookkeeping over a file system provider and a recovery provider,
 * and the DirsAndFilesProtect control in a shown form. The temp tree has a.txt (3 bytes), b.txt
 * (5) and sub holding c.txt (7) and d.txt (11). The sizes 26, 19 and 18 follow from which of these
 * files are ticked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOSLibrary.TreeView;
using SOSLibrary.TreeView.FSProviders;
using SOSLibrary.TreeView.RecoveryProviders;
using Xunit;

namespace Tests
{
    /// <summary>SOSLibrary.TreeView: the tick rules, the recovery tree and the control over a temp folder.</summary>
    public class TreeViewTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string a, b, sub, c, d;

        public TreeViewTests()
        {
            sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
            File.WriteAllText(a = Path.Combine(dir, "a.txt"), "aaa");
            File.WriteAllText(b = Path.Combine(dir, "b.txt"), "bbbbb");
            File.WriteAllText(c = Path.Combine(sub, "c.txt"), "ccccccc");
            File.WriteAllText(d = Path.Combine(sub, "d.txt"), "ddddddddddd");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TickedFolderCountsItsFilesUntilAChildIsUnticked()
        {
            var pm = new ProtectManager { DataProvider = new FSDataProvider() };
            pm.AddProtectDir("");
            pm.AddProtectFile(a);
            // Ticking dir absorbs the earlier a.txt entry, because a file under a ticked folder is
            // not kept separately.
            pm.AddProtectDir(dir);
            Assert.Equal(new[] { dir }, pm.ProtectedDirs.Cast<string>());
            Assert.Empty(pm.ProtectedFiles);
            Assert.Equal(CheckState.Checked, pm.GetState(c));
            // 26 = 3 + 5 + 7 + 11, every file under dir.
            Assert.Equal(26, pm.GetSize());

            // Unticking c breaks up dir into its other files a, b and d and leaves sub
            // indeterminate; the size drops by 7 to 19.
            pm.Remove(c);
            Assert.Empty(pm.ProtectedDirs);
            Assert.Equal(new[] { a, b, d }, pm.ProtectedFiles.Cast<string>());
            Assert.Equal(CheckState.Indeterminate, pm.GetState(sub));
            Assert.Equal(CheckState.Unchecked, pm.GetState(c));
            Assert.Equal(19, pm.GetSize());
        }

        static RecoveryInfo Info(string path, string vlistPK, int day, long size)
        {
            return new RecoveryInfo { FullPath = @"PC\C:\docs\" + path, VlistPK = vlistPK, DateUpload = new DateTime(2024, 1, day), Size = size };
        }

        [Fact]
        public void RecoveryTreeGroupsByFolderAndListsTheTickedVersions()
        {
            var provider = new RecoverDataProvider();
            // Four versions: two of a.txt, one of b.txt and one of c.txt two folders down.
            provider.FillData(new RecoveryInfoCollection { Info("a.txt", "1?1", 1, 1024), Info("a.txt", "1?2", 2, 2048), Info("b.txt", "2?1", 1, 4096), Info(@"old\sub\c.txt", "3?1", 1, 8192) });
            Assert.Equal(new[] { @"PC\C:\docs" }, provider.GetRoots());
            // The old folder holds no files and is not listed; old\sub appears directly under
            // docs.
            Assert.Equal(new[] { @"PC\C:\docs\old\sub" }, provider.GetDirs(@"PC\C:\docs"));
            Assert.Equal(new[] { @"PC\C:\docs\a.txt", @"PC\C:\docs\b.txt" }, provider.GetFiles(@"PC\C:\docs"));
            // Versions come newest first, so the later upload 1?2 comes before 1?1.
            Assert.Equal(new[] { "1?2", "1?1" }, provider.GetFileInfo(@"PC\C:\docs\a.txt").Versions.Select(v => v.VlistPK));

            var pm = new ProtectManager { DataProvider = provider, RecursiveTop = true };
            // A path ending in ?key ticks one version, while b.txt without a key ticks the file
            // and so its only version.
            pm.AddProtectFile(@"PC\C:\docs\a.txt?1?1");
            pm.AddProtectFile(@"PC\C:\docs\b.txt");
            Assert.Equal(new[] { "1?1", "2?1" }, provider.GetRecoverList(pm).Cast<string>());
            // 5120 = 1024 for a's first version + 4096 for b's.
            Assert.Equal(5120, provider.GetSelectedSize(pm));

            // The last version ticks its file, the last child its folder.
            pm.AddProtectFile(@"PC\C:\docs\a.txt?1?2");
            Assert.Equal(new[] { @"PC\C:\docs\a.txt", @"PC\C:\docs\b.txt" }, pm.ProtectedFiles.Cast<string>());
            pm.AddProtectDir(@"PC\C:\docs\old\sub");
            Assert.Equal(new[] { @"PC\C:\docs" }, pm.ProtectedDirs.Cast<string>());
            Assert.Empty(pm.ProtectedFiles);

            // Unticking a's newest version leaves a's older key, b's key and c's key, in that
            // order.
            pm.Remove(@"PC\C:\docs\a.txt?1?2");
            Assert.Equal(new[] { "1?1", "2?1", "3?1" }, provider.GetRecoverList(pm).Cast<string>());
        }

        [Fact]
        public void ControlOpensTheFoldersAndReportsWhatIsTicked()
        {
            using (var form = new Form())
            {
                var control = new DirsAndFilesProtect { DataProvider = new FSDataProvider(), Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // Node names are full paths, so the loop expands each level from / and steps into
                // the child that is sub or a folder above it.
                control.LoadStartNodes();
                var tree = (System.Windows.Forms.TreeView)control.Controls[0];
                TreeNode node = tree.Nodes["/"];
                while (node.Name != sub)
                {
                    node.Expand();
                    // The trailing / in the prefix test keeps a sibling such as dir2 from matching
                    // dir.
                    node = node.Nodes.Cast<TreeNode>().First(n => n.Name == sub || sub.StartsWith(n.Name + "/"));
                }
                node.Checked = true;
                Assert.Equal(new[] { sub }, control.ProtectManager.ProtectedDirs.Cast<string>());
                // 18 is c.txt's 7 bytes plus d.txt's 11.
                Assert.Equal(18, control.ProtectManager.GetSize());

                node.Expand();
                // Child nodes shown after the tick come up checked, and the parent of a ticked
                // node is drawn bold.
                Assert.True(node.Nodes[c].Checked);
                Assert.True(node.Parent.NodeFont.Bold);
            }
        }
    }
}
