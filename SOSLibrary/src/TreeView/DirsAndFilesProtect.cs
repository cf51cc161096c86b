using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DorbeVex.Common;
using SOSLibrary.TreeView.RecoveryProviders;

namespace SOSLibrary.TreeView
{
    /// <summary>
    /// A tree with check boxes over a data provider, expanded as it is opened. A tick goes to the
    /// ProtectManager; a node with something ticked under it is shown bold. Files with a
    /// VersionProvider open on their versions. The context menu can live-protect a file (shown
    /// green) and raise the "Delete" command for the ticked files.
    /// </summary>
    public class DirsAndFilesProtect : UserControl
    {
        private readonly System.Windows.Forms.TreeView tree = new System.Windows.Forms.TreeView();
        private readonly ToolStripMenuItem mnuLiveProtect = new ToolStripMenuItem("Live protect");
        private readonly ToolStripMenuItem mnuDelete = new ToolStripMenuItem("Delete");
        private ProtectManager protectManager = new ProtectManager();
        private IDataProvider dataProvider;
        private bool refreshing;
        private Font boldFont;

        public event CommandEventHandler Command;

        public DirsAndFilesProtect()
        {
            tree.Dock = DockStyle.Fill;
            tree.CheckBoxes = true;
            tree.BeforeExpand += tree_BeforeExpand;
            tree.AfterCheck += tree_AfterCheck;
            tree.ContextMenuStrip = new ContextMenuStrip();
            tree.ContextMenuStrip.Items.AddRange(new ToolStripItem[] { mnuLiveProtect, mnuDelete });
            tree.ContextMenuStrip.Opening += menu_Opening;
            mnuLiveProtect.Click += mnuLiveProtect_Click;
            mnuDelete.Click += mnuDelete_Click;
            Controls.Add(tree);
        }

        public ProtectManager ProtectManager
        {
            get { return protectManager; }
            set
            {
                protectManager = value;
                protectManager.DataProvider = dataProvider;
                RefreshNodes(tree.Nodes);
            }
        }

        /// <summary>
        /// The live-protected files (ticked with the menu when EnableLiveProtect is on).
        /// </summary>
        public ProtectManager LiveProtectManager { get; } = new ProtectManager();

        public IDataProvider DataProvider
        {
            get { return dataProvider; }
            set
            {
                dataProvider = value;
                protectManager.DataProvider = value;
                LiveProtectManager.DataProvider = value;
            }
        }

        public RecoverDataProvider VersionProvider { get; set; }

        public bool EnableLiveProtect { get; set; }

        public bool EnableDeleteFromServer { get; set; }

        /// <summary>
        /// Shows the data provider's top nodes, closed.
        /// </summary>
        public void LoadStartNodes()
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (string root in dataProvider.GetRoots())
                AddNode(tree.Nodes, root, root, true);
            RefreshNodes(tree.Nodes);
            tree.EndUpdate();
        }

        private void AddNode(TreeNodeCollection nodes, string path, string text, bool isDir)
        {
            TreeNode node = nodes.Add(path, text);
            node.Tag = isDir;
            // An empty child until the node is opened.
            if (isDir || (VersionProvider != null && path.IndexOf('?') < 0))
                node.Nodes.Add(string.Empty);
        }

        private void tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            if (node.Nodes.Count != 1 || node.Nodes[0].Name.Length > 0)
                return;
            tree.BeginUpdate();
            node.Nodes.Clear();
            if ((bool)node.Tag)
            {
                foreach (string dir in dataProvider.GetDirs(node.Name))
                    AddNode(node.Nodes, dir, ChildText(node, dir), true);
                foreach (string file in dataProvider.GetFiles(node.Name))
                    AddNode(node.Nodes, file, ChildText(node, file), false);
            }
            else
            {
                foreach (VersionInfo version in VersionProvider.GetFileInfo(node.Name).Versions)
                    AddNode(node.Nodes, node.Name + "?" + version.VlistPK, version.DateUpload + "  " + version.Size.ToSizeString(), false);
            }
            RefreshNodes(node.Nodes);
            tree.EndUpdate();
        }

        /// <summary>
        /// A child's path after its parent's, e.g. "docs" under "/home/user".
        /// </summary>
        private static string ChildText(TreeNode parent, string path)
        {
            return path.Substring(parent.Name.Length).TrimStart('\\', '/');
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (refreshing)
                return;
            string path = e.Node.Name;
            if (!e.Node.Checked)
            {
                protectManager.Remove(path);
                LiveProtectManager.Remove(path);
            }
            else if ((bool)e.Node.Tag)
                protectManager.AddProtectDir(path);
            else
                protectManager.AddProtectFile(path);
            RefreshNodes(tree.Nodes);
        }

        /// <summary>
        /// Shows the managers' states on the opened nodes.
        /// </summary>
        private void RefreshNodes(TreeNodeCollection nodes)
        {
            bool wasRefreshing = refreshing;
            refreshing = true;
            foreach (TreeNode node in nodes)
            {
                CheckState state = protectManager.GetState(node.Name);
                if (node.Checked != (state == CheckState.Checked))
                    node.Checked = state == CheckState.Checked;
                node.NodeFont = state == CheckState.Indeterminate ? boldFont ?? (boldFont = new Font(tree.Font, FontStyle.Bold)) : null;
                node.ForeColor = LiveProtectManager.GetState(node.Name) == CheckState.Checked ? Color.Green : Color.Empty;
                RefreshNodes(node.Nodes);
            }
            refreshing = wasRefreshing;
        }

        private void menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu acts on the node under the mouse.
            TreeNode node = tree.SelectedNode = tree.GetNodeAt(tree.PointToClient(Cursor.Position));
            // Visible reads false while the menu is closed, so the choice is kept aside.
            bool live = EnableLiveProtect && node != null && !(bool)node.Tag && node.Name.IndexOf('?') < 0;
            mnuLiveProtect.Visible = live;
            mnuLiveProtect.Checked = live && LiveProtectManager.GetState(node.Name) == CheckState.Checked;
            mnuDelete.Visible = EnableDeleteFromServer;
            mnuDelete.Enabled = EnableDeleteFromServer && TickedFiles(dataProvider.GetRoots()).Count > 0;
            e.Cancel = !live && !EnableDeleteFromServer;
        }

        private void mnuLiveProtect_Click(object sender, EventArgs e)
        {
            string path = tree.SelectedNode.Name;
            if (mnuLiveProtect.Checked)
                LiveProtectManager.Remove(path);
            else
            {
                // A live-protected file is protected too.
                LiveProtectManager.AddProtectFile(path);
                protectManager.AddProtectFile(path);
            }
            RefreshNodes(tree.Nodes);
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (Command != null)
                Command(this, new CommandEventArgs("Delete", TickedFiles(dataProvider.GetRoots())));
        }

        /// <summary>
        /// The RecoverFileInfo of every file under the folders with something ticked.
        /// </summary>
        private ArrayList TickedFiles(string[] folders)
        {
            var files = new ArrayList();
            foreach (string folder in folders)
            {
                foreach (string file in dataProvider.GetFiles(folder))
                    if (protectManager.GetState(file) != CheckState.Unchecked)
                        files.Add(VersionProvider.GetFileInfo(file));
                files.AddRange(TickedFiles(dataProvider.GetDirs(folder)));
            }
            return files;
        }
    }
}
