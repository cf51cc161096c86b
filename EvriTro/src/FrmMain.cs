/*
 * Runs a hidden tray form that turns file-system watcher events into protection work. The
 * constructor builds the watcher manager and subscribes to six watcher events. Each handler logs
 * the event and passes the affected path to ProtectEngine. Load initializes the manager, and later
 * refreshes come from the 15-second timer or from message 1077. Both run on the UI thread. The
 * form closes through the Exit menu item or a registered close message, and closing hides the tray
 * icon at each stage.
 */
using SOSLibrary.SosClasses;
using DorbeVex.Common;
using DorbeVex.Common.Logging;

namespace EvriTro {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Data;
    using System.Runtime.InteropServices;
    using DorbeVex.UI;
    using System.IO;
    using System.Diagnostics;

	/// <summary>
	/// Hidden tray form that owns the watcher and hands its events to ProtectEngine. It refreshes
	/// the watch list every 15000 ms and whenever message 1077 arrives.
	/// </summary>
	public class FrmMain : SOSForm {
        /// <summary>
        /// WndProc refreshes the watch list when a message with this number arrives.
        /// </summary>
        private const int listenForMessage = 1077;
        /// <summary>
        /// This one watcher instance is both subscribed below and handed to fileWatcherManager, so
        /// the events and the refreshes act on the same watch list.
        /// </summary>
        private readonly VALSAFENFileWatcher axFileWatcher1 = new VALSAFENFileWatcher();
        private readonly FileWatcherManager fileWatcherManager;      
		/// <summary>
		/// Every handler sends its paths to this single engine, which lives as long as the form.
		/// </summary>
		private readonly ProtectEngine protectEngine = new ProtectEngine();
		private System.ComponentModel.IContainer components;
		private System.Timers.Timer tmRefresh;
		private NotifyIcon niLiveProtect;
		private ContextMenu cmMenu;
		private MenuItem miStart;
		private MenuItem menuItem1;
		private MenuItem miExit;
		private Label lbTitle;
		private Timer tmStart;

		/// <summary>
		/// Gets the session-wide id for a message name, so another process can post the close
		/// message to this form.
		/// </summary>
		[DllImport("user32", SetLastError = true)]
		static extern uint RegisterWindowMessage(string lpString);

		public FrmMain() {
			InitializeComponent();
            // This replaces the designer's resource icon with one loaded from the images folder.
            // The form and the tray icon each get their own Icon object from the same file.
            this.Icon = new System.Drawing.Icon(ImageResource.ImagesPath + @"\" + DorbeVex.Common.Settings.Images.LiveProtectIcon);
            this.niLiveProtect.Icon = new System.Drawing.Icon(ImageResource.ImagesPath + @"\" + DorbeVex.Common.Settings.Images.LiveProtectIcon);

            // Program.Main sets AppName before it constructs this form, so the title already
            // includes the trimmed name from the second argument.
            TitleText = Program.AppName + " " + Resources.LiveProtect_Name;
            base.Text = TitleText;
            niLiveProtect.Text = TitleText;
            // The tray icon is shown here regardless of the visibility value stored in the
            // designer resources.
            niLiveProtect.Visible = true;
            lbTitle.Text = TitleText;
            miStart.Text = "Open " + Program.AppName;
			
            // The manager is built here, but Initialize runs later in Load, once the form exists.
            fileWatcherManager = new FileWatcherManager(axFileWatcher1);

            // All six handlers log the path first and then call into protectEngine on the
            // watcher's callback.
            this.axFileWatcher1.FileModified += axFileWatcher1_FileModified;
            this.axFileWatcher1.FolderCreated += axFileWatcher1_FolderCreated;
            this.axFileWatcher1.FileRemoved += axFileWatcher1_FileRemoved;
            this.axFileWatcher1.FolderMoved += axFileWatcher1_FolderMoved;
            this.axFileWatcher1.FileCreated += axFileWatcher1_FileCreated;
            this.axFileWatcher1.FileRenamed += axFileWatcher1_FileRenamed;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Program.Log.Info("LiveProtect Load"); 
            fileWatcherManager.Initialize();
        }

        private void axFileWatcher1_FileCreated(FileCreatedEventArgs e)
        {
            Program.Log.Info("File Created [{0}]", e.fileName);
            // A newly created file goes through the same call as a modified one.
            this.protectEngine.WriteFileAndStartLiveProtect(e.fileName);
        }

        private void axFileWatcher1_FileModified(FileModifiedEventArgs e)
        {
            Program.Log.Info("File Modified [{0}]", e.fileName);
            this.protectEngine.WriteFileAndStartLiveProtect(e.fileName);
        }

        /// <summary>
        /// The database row is renamed before the new name is queued, so the stored entry follows
        /// the file.
        /// </summary>
        private void axFileWatcher1_FileRenamed(FileRenamedEventArgs e)
        {
            Program.Log.Info("File Renamed : OldFileName=[{0}]; NewFileName=[{1}]", e.oldName, e.newName);
            this.protectEngine.RenameProtectedFileInDatabase(e.oldName, e.newName);
            this.protectEngine.WriteFileAndStartLiveProtect(e.newName);
        }

        private void axFileWatcher1_FolderCreated(FolderCreatedEventArgs e)
        {
            Program.Log.Info("Folder Created [{0}]", e.folderName);
            // A new folder is handed over whole rather than file by file.
            this.protectEngine.WriteFolderAndStartLiveProtect(e.folderName);
        }

        /// <summary>
        /// Only the destination path is used. Its whole tree is walked and queued.
        /// </summary>
        private void axFileWatcher1_FolderMoved(FolderMovedEventArgs e)
        {
            Program.Log.Info("Folder Moved [{0}]", e.newName);
            this.protectEngine.WriteFolderAndStartLiveProtect(e.newName);
        }

        private void axFileWatcher1_FileRemoved(FileRemovedEventArgs e)
        {
            Program.Log.Info("File Removed [{0}]", e.fileName);
            // A removed file's path is passed to the same method used for created and modified
            // files.
            this.protectEngine.WriteFileAndStartLiveProtect(e.fileName);
        }

        private void miStart_Click(object sender, EventArgs e)
        {
            // The loader is expected in this executable's own folder. If it is missing,
            // Process.Start throws, the Done line is not logged, and the exception reaches the
            // thread-exception handler in Program, which logs it as fatal.
            var pathToSloader = Path.Combine(Application.StartupPath, "SLoader.exe");
            Program.Log.Info("Starting SLoader from [{0}]", pathToSloader);
            System.Diagnostics.Process.Start(pathToSloader);
            Program.Log.Info("Done");
        }
        private void miExit_Click(object sender, System.EventArgs e)
        {
	        // Close raises Closing and then Closed. Both hide the tray icon.
	        Close();
        }
        /// <summary>
        /// This 10 ms timer hides the form right after it first shows. It is disabled first so it
        /// fires only once.
        /// </summary>
        private void tmStart_Tick(object sender, System.EventArgs e) { tmStart.Enabled = false; Hide(); }
        /// <summary>
        /// tmRefresh has SynchronizingObject set to this form, so Refresh runs on the UI thread,
        /// the same as the message-driven refresh.
        /// </summary>
        private void tmRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e) { fileWatcherManager.Refresh(); }
        private void MainForm_Closed(object sender, System.EventArgs e) { niLiveProtect.Visible = false; }
        /// <summary>
        /// The Open item and the item after it are shown only while that process is not already
        /// running.
        /// </summary>
        private void cmMenu_Popup(object sender, EventArgs e) {
            // The check runs each time the menu opens, so the items reflect the process state at
            // that moment rather than at startup.
            bool state=!ProcessManager.IsSOSUARunning();
            miStart.Visible = state;
            menuItem1.Visible = state;
        }

        protected override void WndProc(ref System.Windows.Forms.Message msg) {
            // The same name always yields the same id within a session, so looking it up for each
            // message gives a stable comparison.
            if (msg.Msg == RegisterWindowMessage(DorbeVex.Common.Settings.Application.SOSCloseMessage)) {
                // Closing here does not stop the message from reaching the checks below and the
                // base handler.
                this.Close();
            }
            if (listenForMessage == msg.Msg) {
                // This is the same Refresh that tmRefresh calls, so a posted message brings the
                // list up to date without waiting up to 15000 ms.
                fileWatcherManager.Refresh();
            }
            // Both custom messages still reach the base handler after being acted on.
            base.WndProc(ref msg);
        }
		/// <summary>
		/// The icon is hidden as soon as closing begins. Closed and Dispose hide it again later.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) { niLiveProtect.Visible = false; }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmMain));
			this.niLiveProtect = new System.Windows.Forms.NotifyIcon(this.components);
			this.cmMenu = new System.Windows.Forms.ContextMenu();
			this.miStart = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.tmRefresh = new System.Timers.Timer();
			this.lbTitle = new System.Windows.Forms.Label();
			this.tmStart = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tmRefresh)).BeginInit();
			this.SuspendLayout();
			// 
			// niLiveProtect
			// 
			this.niLiveProtect.ContextMenu = this.cmMenu;
			this.niLiveProtect.Icon = ((System.Drawing.Icon)(resources.GetObject("niLiveProtect.Icon")));
			this.niLiveProtect.Text = resources.GetString("niLiveProtect.Text");
			this.niLiveProtect.Visible = ((bool)(resources.GetObject("niLiveProtect.Visible")));
			// 
			// cmMenu
			// 
			this.cmMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miStart,
																				   this.menuItem1,
																				   this.miExit});
			this.cmMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmMenu.RightToLeft")));
			this.cmMenu.Popup += new System.EventHandler(this.cmMenu_Popup);
			// 
			// miStart
			// 
			this.miStart.Enabled = ((bool)(resources.GetObject("miStart.Enabled")));
			this.miStart.Index = 0;
			this.miStart.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miStart.Shortcut")));
			this.miStart.ShowShortcut = ((bool)(resources.GetObject("miStart.ShowShortcut")));
			this.miStart.Text = resources.GetString("miStart.Text");
			this.miStart.Visible = ((bool)(resources.GetObject("miStart.Visible")));
			this.miStart.Click += new System.EventHandler(this.miStart_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 1;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// miExit
			// 
			this.miExit.Enabled = ((bool)(resources.GetObject("miExit.Enabled")));
			this.miExit.Index = 2;
			this.miExit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miExit.Shortcut")));
			this.miExit.ShowShortcut = ((bool)(resources.GetObject("miExit.ShowShortcut")));
			this.miExit.Text = resources.GetString("miExit.Text");
			this.miExit.Visible = ((bool)(resources.GetObject("miExit.Visible")));
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// tmRefresh
			// 
			this.tmRefresh.Enabled = true;
			this.tmRefresh.Interval = 15000;
			this.tmRefresh.SynchronizingObject = this;
			this.tmRefresh.Elapsed += new System.Timers.ElapsedEventHandler(this.tmRefresh_Elapsed);
			// 
			// lbTitle
			// 
			this.lbTitle.AccessibleDescription = resources.GetString("lbTitle.AccessibleDescription");
			this.lbTitle.AccessibleName = resources.GetString("lbTitle.AccessibleName");
			this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTitle.Anchor")));
			this.lbTitle.AutoSize = ((bool)(resources.GetObject("lbTitle.AutoSize")));
			this.lbTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTitle.Dock")));
			this.lbTitle.Enabled = ((bool)(resources.GetObject("lbTitle.Enabled")));
			this.lbTitle.Font = ((System.Drawing.Font)(resources.GetObject("lbTitle.Font")));
			this.lbTitle.Image = ((System.Drawing.Image)(resources.GetObject("lbTitle.Image")));
			this.lbTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTitle.ImageAlign")));
			this.lbTitle.ImageIndex = ((int)(resources.GetObject("lbTitle.ImageIndex")));
			this.lbTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTitle.ImeMode")));
			this.lbTitle.Location = ((System.Drawing.Point)(resources.GetObject("lbTitle.Location")));
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTitle.RightToLeft")));
			this.lbTitle.Size = ((System.Drawing.Size)(resources.GetObject("lbTitle.Size")));
			this.lbTitle.TabIndex = ((int)(resources.GetObject("lbTitle.TabIndex")));
			this.lbTitle.Text = resources.GetString("lbTitle.Text");
			this.lbTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTitle.TextAlign")));
			this.lbTitle.Visible = ((bool)(resources.GetObject("lbTitle.Visible")));
			// 
			// tmStart
			// 
			this.tmStart.Enabled = true;
			this.tmStart.Interval = 10;
			this.tmStart.Tick += new System.EventHandler(this.tmStart_Tick);
			// 
			// FrmMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lbTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.tmRefresh)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose(bool disposing) {
			if(disposing) {
				// The tray icon is hidden before disposal so it leaves the notification area at
				// once.
				niLiveProtect.Visible = false;
				if(components != null) {
					// components owns the tray icon and the start timer, both of which
					// InitializeComponent created with it.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
