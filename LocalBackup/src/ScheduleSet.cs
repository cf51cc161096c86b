/*
 * A WinForms user control lists the scheduled local-backup tasks from TaskService and lets the
 * user act on them. Each list item keeps its Task in Tag, and every handler reads the Task back
 * from there. One method, ltvBackupSets_SelectedIndexChanged, works out which buttons are enabled;
 * LoadData, Delete All and binding changes all call it. The control runs a task only after a
 * file-busy check and a confirmation, and it deletes tasks through Scheduler. New and the two edit
 * actions leave through the PressButton event.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using DorbeVex.Common;
using DorbeVex.UI;
using SOSLibrary.TaskSheduler;
using DorbeVex.Integration.Scheduler;

namespace LocalBackup
{
	/// <summary>
	/// Panel listing the local backup scheduler tasks. Run and delete are handled here; New,
	/// EditSchedule and EditFileSet are only passed to the PressButton subscriber.
	/// </summary>
	internal class ScheduleSet : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Subscribers receive the sending control and a ButtonEventArgs naming the action.
		/// </summary>
		public delegate void ButtonEventHandler(object sender, ButtonEventArgs args);

		/// <summary>
		/// This field stays null until someone subscribes.
		/// </summary>
		private event ButtonEventHandler pressButtonHandler;
		/// <summary>
		/// Explicit accessors combine handlers onto the private field, which OnPressButton checks
		/// for null before raising.
		/// </summary>
		public event ButtonEventHandler PressButton
		{
			add  {  pressButtonHandler = (ButtonEventHandler) System.Delegate.Combine(pressButtonHandler, value);  }
			remove  {  pressButtonHandler = (ButtonEventHandler) System.Delegate.Remove(pressButtonHandler, value);  }
		}
		/// <summary>
		/// New is 0, so EditSchedule and EditFileSet are implicitly 1 and 2.
		/// </summary>
		public enum TypeButton
		{
			New = 0,
			EditSchedule,
			EditFileSet
		}
		private System.Windows.Forms.ColumnHeader colBackupSetName;
		private ColorButton btnNew;
		private ColorButton btnEdit;
		private ColorButton btnDelete;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Schedule is null for TypeButton.New and holds the selected Task for the two edit types.
		/// </summary>
		public class ButtonEventArgs :EventArgs
		{
			private readonly Task _scheduler;
			private readonly  TypeButton _typeButtom;
			public ButtonEventArgs(TypeButton typeButtom, Task scheduler)
			{
				_typeButtom = typeButtom;
				_scheduler = scheduler;
			}
			public TypeButton TypeExit
			{
				get { return _typeButtom; }
			}
			public Task Schedule
			{
				get { return _scheduler; }
			}
		}

		private ColorButton btnRunNow;
		private System.Windows.Forms.PictureBox pcbBackground;
		private System.Windows.Forms.ContextMenu ctmEdit;
		private System.Windows.Forms.ContextMenu ctmDelete;
		private System.Windows.Forms.MenuItem mnuEditSceduleTime;
		private System.Windows.Forms.MenuItem mnuEditFileSet;
		private System.Windows.Forms.MenuItem mnuDeleteSelected;
		private System.Windows.Forms.MenuItem mnuDeleteAll;
		private System.Windows.Forms.ListView ltvBackupSets;

		/// <summary>
		/// InitializeComponent must run first, because the image assignment and LoadData use the
		/// fields it creates.
		/// </summary>
		public ScheduleSet()
		{
			InitializeComponent();
			pcbBackground.Image = ImageResource.LocalBackupBackground;
			LoadData();
		}

		/// <summary>
		/// Rebuilds the list from the scheduler. Each item's Tag holds its Task, which the handlers
		/// cast back, so the Tag must stay a Task.
		/// </summary>
		public void LoadData()
		{
			// Clearing first keeps repeated calls from duplicating items.
			this.ltvBackupSets.Items.Clear();
			foreach (Task scheduler in TaskService.GetTasksLocalBackup())
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = scheduler.Name;
				listViewItem.Tag = scheduler;
				this.ltvBackupSets.Items.Add(listViewItem);
			}
			this.btnDelete.Enabled = this.ltvBackupSets.Items.Count > 0;
			// Button states are applied again here because the item count has changed.
			this.ltvBackupSets_SelectedIndexChanged(this, EventArgs.Empty);
		}

		#region event
		/// <summary>
		/// New has no task to pass, so the argument is null.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			OnPressButton(TypeButton.New, null);
		}
		private void ltvBackupSets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Run and Edit need a selection. Delete only needs some item, because its menu also
			// offers Delete All.
			bool isItemSelected = this.ltvBackupSets.SelectedItems.Count > 0;
			bool isItemExists = ltvBackupSets.Items.Count > 0;
			this.btnRunNow.Enabled = isItemSelected;
			this.btnEdit.Enabled = isItemSelected;
			this.btnDelete.Enabled = isItemExists;
			this.mnuDeleteSelected.Enabled = isItemSelected;
		}
		private void ltvBackupSets_BindingContextChanged(object sender, System.EventArgs e)
		{
			// Button states are applied again when the list gets its binding context, such as when
			// it is placed on a form.
			this.ltvBackupSets_SelectedIndexChanged(sender, e);
		}
		/// <summary>
		/// The Run button is enabled only with a selection, but the handler checks again anyway.
		/// </summary>
		private void btnRunNow_Click(object sender, EventArgs e)
		{
			// The edit menu items are never disabled, so the handlers check for an empty list or
			// no selection themselves.
			if (ltvBackupSets.Items.Count == 0 || ltvBackupSets.SelectedItems.Count == 0)
				return;
			// MultiSelect is off, so SelectedItems[0] is the only selection.
			var task = (Task)ltvBackupSets.SelectedItems[0].Tag;
			string mode, fileName;
			// Only the file name is used here; it feeds the busy check below.
			LocalBackupContainer.ParseSchedulerArguments(task.Parameters, out mode, out fileName);
			// The busy check runs before the confirmation, so the user is never asked to confirm a
			// run that would be blocked.
			if (LocalBackupService.IsFileBusy(fileName))
			{
				SOSMessageBox.Show(this, Resources.MB_LocalBackupContainer_FileBusy,
					Resources.MB_LocalBackupContainer_LocalBackup, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (SOSMessageBox.Show(this, String.Format(Resources.MB_SceduleSet_RunTask, task.Name), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
				return;
			// The list is not reloaded after a run.
			task.Run();
		}
		/// <summary>
		/// Raising does nothing when there are no subscribers. Each call builds new args.
		/// </summary>
		protected void OnPressButton(TypeButton typeButtom, Task scheduler)
		{
			if (pressButtonHandler != null)
				pressButtonHandler(this, new ButtonEventArgs(typeButtom, scheduler));
		}
		private void ltvBackupSets_Resize(object sender, System.EventArgs e)
		{
			// The single column stays 9 pixels narrower than the list; a list 300 wide gives a
			// column of 291.
			this.colBackupSetName.Width = ltvBackupSets.Width - 9;
		}
		/// <summary>
		/// Keyboard activation raises Click without MouseDown, so Click opens the menu too.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			ShowEditMenu();
		}
		/// <summary>
		/// Opening on mouse down shows the menu as soon as the button is pressed.
		/// </summary>
		private void btnEdit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowEditMenu();
		}

		private void ShowEditMenu()
		{
			// The menu opens below the button's lower-left corner, in this control's coordinates.
			ctmEdit.Show(this, new Point(btnEdit.Left, btnEdit.Bottom));
		}

		private void btnDelete_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowDeleteMenu();
		}
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			ShowDeleteMenu();
		}
		private void ShowDeleteMenu()
		{
			this.ctmDelete.Show(this, new Point(btnDelete.Left, btnDelete.Bottom));
		}
		/// <summary>
		/// Only OK in the OKCancel dialog deletes. Cancel, or an empty list or no selection,
		/// changes nothing.
		/// </summary>
		private void mnuDeleteSelected_Click(object sender, EventArgs e)
		{
			if (ltvBackupSets.Items.Count == 0 || ltvBackupSets.SelectedItems.Count == 0)
				return;
			var task = (Task)ltvBackupSets.SelectedItems[0].Tag;
			var result = SOSMessageBox.Show(this, string.Format(Resources.MB_ScheduleSet_WantDeleteBackup, task.Name), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			if (result == DialogResult.OK)
			{
				// The task is deleted in the scheduler first. If that throws, the list item stays.
				new Scheduler().DeleteTask(task.Name);
				// The item removed is the one still selected, which is the task that was just
				// deleted.
				this.ltvBackupSets.Items.Remove(ltvBackupSets.SelectedItems[0]);
				this.btnDelete.Enabled = this.ltvBackupSets.Items.Count > 0;
			}
		}
		/// <summary>
		/// Delete All asks a Yes/No question, and any answer other than Yes leaves everything in
		/// place.
		/// </summary>
		private void mnuDeleteAll_Click(object sender, EventArgs e)
		{
			if (this.ltvBackupSets.Items.Count == 0)
				return;
			var result = SOSMessageBox.Show(this, Resources.MB_ScheduleSet_DeleteAllTasks, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
			if (result != DialogResult.Yes)
				return;
			// Tasks are deleted by creator, not one by one from the listed items.
			new Scheduler().DeleteAll(Scheduler.LocalTasksCreator);
			// After the clear, recomputing the states leaves Run, Edit, Delete and Delete Selected
			// disabled.
			this.ltvBackupSets.Items.Clear();
			this.ltvBackupSets_SelectedIndexChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// The selected Task goes to the subscriber, which does the editing. LoadData is public, so
		/// the subscriber can rebuild the list afterwards.
		/// </summary>
		private void mnuEditSceduleTime_Click(object sender, System.EventArgs e)
		{
			if (this.ltvBackupSets.Items.Count == 0 || this.ltvBackupSets.SelectedItems.Count == 0)
				return;
			var scheduler = (Task)this.ltvBackupSets.SelectedItems[0].Tag;
			this.OnPressButton(TypeButton.EditSchedule, scheduler);
		}
		/// <summary>
		/// This works the same way as the schedule-time edit, but with the EditFileSet type.
		/// </summary>
		private void mnuEditFileSet_Click(object sender, System.EventArgs e)
		{
			if (this.ltvBackupSets.Items.Count == 0 || this.ltvBackupSets.SelectedItems.Count == 0)
				return;
			var scheduler = (Task)this.ltvBackupSets.SelectedItems[0].Tag;
			this.OnPressButton(TypeButton.EditFileSet, scheduler);
		}
		#endregion
		/// <summary>
		/// The foreground color of the control.
		/// </summary>
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			// The colour is passed on to the four buttons only.
			set
			{
				// The base value is set first, so the getter returns the new colour.
				base.ForeColor = value;
				btnDelete.ForeColor = value;
				btnEdit.ForeColor = value;
				btnNew.ForeColor = value;
				btnRunNow.ForeColor = value;
			}
		}

		/// <summary>
		/// Layout, text and most properties come from the ScheduleSet resources. The code sets the
		/// list to single-select, full-row details view, and wires the event handlers. Items added
		/// to Controls earlier sit higher in z-order, so pcbBackground, added last, lies behind the
		/// buttons and the list.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ResourceManager(typeof(ScheduleSet));
			this.ltvBackupSets = new System.Windows.Forms.ListView();
			this.colBackupSetName = new System.Windows.Forms.ColumnHeader();
			this.btnNew = new ColorButton();
			this.btnEdit = new ColorButton();
			this.btnDelete = new ColorButton();
			this.btnRunNow = new ColorButton();
			this.pcbBackground = new PictureBox();
			this.ctmEdit = new System.Windows.Forms.ContextMenu();
			this.mnuEditSceduleTime = new System.Windows.Forms.MenuItem();
			this.mnuEditFileSet = new System.Windows.Forms.MenuItem();
			this.ctmDelete = new System.Windows.Forms.ContextMenu();
			this.mnuDeleteSelected = new System.Windows.Forms.MenuItem();
			this.mnuDeleteAll = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// ltvBackupSets
			// 
			this.ltvBackupSets.AccessibleDescription = resources.GetString("ltvBackupSets.AccessibleDescription");
			this.ltvBackupSets.AccessibleName = resources.GetString("ltvBackupSets.AccessibleName");
			this.ltvBackupSets.Alignment = ((System.Windows.Forms.ListViewAlignment) (resources.GetObject("ltvBackupSets.Alignment")));
			this.ltvBackupSets.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("ltvBackupSets.Anchor")));
			this.ltvBackupSets.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("ltvBackupSets.BackgroundImage")));
			this.ltvBackupSets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colBackupSetName});
			this.ltvBackupSets.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("ltvBackupSets.Dock")));
			this.ltvBackupSets.Enabled = ((bool) (resources.GetObject("ltvBackupSets.Enabled")));
			this.ltvBackupSets.Font = ((System.Drawing.Font) (resources.GetObject("ltvBackupSets.Font")));
			this.ltvBackupSets.FullRowSelect = true;
			this.ltvBackupSets.GridLines = true;
			this.ltvBackupSets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ltvBackupSets.HideSelection = false;
			this.ltvBackupSets.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("ltvBackupSets.ImeMode")));
			this.ltvBackupSets.LabelWrap = ((bool) (resources.GetObject("ltvBackupSets.LabelWrap")));
			this.ltvBackupSets.Location = ((System.Drawing.Point) (resources.GetObject("ltvBackupSets.Location")));
			this.ltvBackupSets.MultiSelect = false;
			this.ltvBackupSets.Name = "ltvBackupSets";
			this.ltvBackupSets.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("ltvBackupSets.RightToLeft")));
			this.ltvBackupSets.Size = ((System.Drawing.Size) (resources.GetObject("ltvBackupSets.Size")));
			this.ltvBackupSets.TabIndex = ((int) (resources.GetObject("ltvBackupSets.TabIndex")));
			this.ltvBackupSets.Text = resources.GetString("ltvBackupSets.Text");
			this.ltvBackupSets.View = System.Windows.Forms.View.Details;
			this.ltvBackupSets.Visible = ((bool) (resources.GetObject("ltvBackupSets.Visible")));
			this.ltvBackupSets.Resize += new System.EventHandler(this.ltvBackupSets_Resize);
			this.ltvBackupSets.BindingContextChanged += new System.EventHandler(this.ltvBackupSets_BindingContextChanged);
			this.ltvBackupSets.SelectedIndexChanged += new System.EventHandler(this.ltvBackupSets_SelectedIndexChanged);
			// 
			// colBackupSetName
			// 
			this.colBackupSetName.Text = resources.GetString("colBackupSetName.Text");
			this.colBackupSetName.TextAlign = ((System.Windows.Forms.HorizontalAlignment) (resources.GetObject("colBackupSetName.TextAlign")));
			this.colBackupSetName.Width = ((int) (resources.GetObject("colBackupSetName.Width")));
			// 
			// btnNew
			// 
			this.btnNew.AccessibleDescription = resources.GetString("btnNew.AccessibleDescription");
			this.btnNew.AccessibleName = resources.GetString("btnNew.AccessibleName");
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("btnNew.Anchor")));
			this.btnNew.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("btnNew.Dock")));
			this.btnNew.Enabled = ((bool) (resources.GetObject("btnNew.Enabled")));
			this.btnNew.Font = ((System.Drawing.Font) (resources.GetObject("btnNew.Font")));
			this.btnNew.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("btnNew.ImeMode")));
			this.btnNew.Location = ((System.Drawing.Point) (resources.GetObject("btnNew.Location")));
			this.btnNew.Name = "btnNew";
			this.btnNew.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("btnNew.RightToLeft")));
			this.btnNew.Size = ((System.Drawing.Size) (resources.GetObject("btnNew.Size")));
			this.btnNew.TabIndex = ((int) (resources.GetObject("btnNew.TabIndex")));
			this.btnNew.Text = resources.GetString("btnNew.Text");
			this.btnNew.Visible = ((bool) (resources.GetObject("btnNew.Visible")));
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleDescription = resources.GetString("btnEdit.AccessibleDescription");
			this.btnEdit.AccessibleName = resources.GetString("btnEdit.AccessibleName");
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("btnEdit.Anchor")));
			this.btnEdit.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("btnEdit.Dock")));
			this.btnEdit.Enabled = ((bool) (resources.GetObject("btnEdit.Enabled")));
			this.btnEdit.Font = ((System.Drawing.Font) (resources.GetObject("btnEdit.Font")));
			this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("btnEdit.ImeMode")));
			this.btnEdit.Location = ((System.Drawing.Point) (resources.GetObject("btnEdit.Location")));
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("btnEdit.RightToLeft")));
			this.btnEdit.Size = ((System.Drawing.Size) (resources.GetObject("btnEdit.Size")));
			this.btnEdit.TabIndex = ((int) (resources.GetObject("btnEdit.TabIndex")));
			this.btnEdit.Text = resources.GetString("btnEdit.Text");
			this.btnEdit.Visible = ((bool) (resources.GetObject("btnEdit.Visible")));
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnEdit_MouseDown);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = resources.GetString("btnDelete.AccessibleDescription");
			this.btnDelete.AccessibleName = resources.GetString("btnDelete.AccessibleName");
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("btnDelete.Anchor")));
			this.btnDelete.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("btnDelete.Dock")));
			this.btnDelete.Enabled = ((bool) (resources.GetObject("btnDelete.Enabled")));
			this.btnDelete.Font = ((System.Drawing.Font) (resources.GetObject("btnDelete.Font")));
			this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("btnDelete.ImeMode")));
			this.btnDelete.Location = ((System.Drawing.Point) (resources.GetObject("btnDelete.Location")));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("btnDelete.RightToLeft")));
			this.btnDelete.Size = ((System.Drawing.Size) (resources.GetObject("btnDelete.Size")));
			this.btnDelete.TabIndex = ((int) (resources.GetObject("btnDelete.TabIndex")));
			this.btnDelete.Text = resources.GetString("btnDelete.Text");
			this.btnDelete.Visible = ((bool) (resources.GetObject("btnDelete.Visible")));
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseDown);
			// 
			// btnRunNow
			// 
			this.btnRunNow.AccessibleDescription = resources.GetString("btnRunNow.AccessibleDescription");
			this.btnRunNow.AccessibleName = resources.GetString("btnRunNow.AccessibleName");
			this.btnRunNow.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("btnRunNow.Anchor")));
			this.btnRunNow.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("btnRunNow.Dock")));
			this.btnRunNow.Enabled = ((bool) (resources.GetObject("btnRunNow.Enabled")));
			this.btnRunNow.Font = ((System.Drawing.Font) (resources.GetObject("btnRunNow.Font")));
			this.btnRunNow.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("btnRunNow.ImeMode")));
			this.btnRunNow.Location = ((System.Drawing.Point) (resources.GetObject("btnRunNow.Location")));
			this.btnRunNow.Name = "btnRunNow";
			this.btnRunNow.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("btnRunNow.RightToLeft")));
			this.btnRunNow.Size = ((System.Drawing.Size) (resources.GetObject("btnRunNow.Size")));
			this.btnRunNow.TabIndex = ((int) (resources.GetObject("btnRunNow.TabIndex")));
			this.btnRunNow.Text = resources.GetString("btnRunNow.Text");
			this.btnRunNow.Visible = ((bool) (resources.GetObject("btnRunNow.Visible")));
			this.btnRunNow.Click += new System.EventHandler(this.btnRunNow_Click);
			// 
			// pcbBackground
			// 
			this.pcbBackground.AccessibleDescription = resources.GetString("pcbBackground.AccessibleDescription");
			this.pcbBackground.AccessibleName = resources.GetString("pcbBackground.AccessibleName");
			this.pcbBackground.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("pcbBackground.Anchor")));
			this.pcbBackground.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("pcbBackground.BackgroundImage")));
			this.pcbBackground.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("pcbBackground.Dock")));
			this.pcbBackground.Enabled = ((bool) (resources.GetObject("pcbBackground.Enabled")));
			this.pcbBackground.Font = ((System.Drawing.Font) (resources.GetObject("pcbBackground.Font")));
			this.pcbBackground.Image = ((System.Drawing.Image) (resources.GetObject("pcbBackground.Image")));
			this.pcbBackground.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("pcbBackground.ImeMode")));
			this.pcbBackground.Location = ((System.Drawing.Point) (resources.GetObject("pcbBackground.Location")));
			this.pcbBackground.Name = "pcbBackground";
			this.pcbBackground.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("pcbBackground.RightToLeft")));
			this.pcbBackground.Size = ((System.Drawing.Size) (resources.GetObject("pcbBackground.Size")));
			this.pcbBackground.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode) (resources.GetObject("pcbBackground.SizeMode")));
			this.pcbBackground.TabIndex = ((int) (resources.GetObject("pcbBackground.TabIndex")));
			this.pcbBackground.TabStop = false;
			this.pcbBackground.Text = resources.GetString("pcbBackground.Text");
			this.pcbBackground.Visible = ((bool) (resources.GetObject("pcbBackground.Visible")));
			// 
			// ctmEdit
			// 
			this.ctmEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuEditSceduleTime,
				this.mnuEditFileSet});
			this.ctmEdit.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("ctmEdit.RightToLeft")));
			// 
			// mnuEditSceduleTime
			// 
			this.mnuEditSceduleTime.Enabled = ((bool) (resources.GetObject("mnuEditSceduleTime.Enabled")));
			this.mnuEditSceduleTime.Index = 0;
			this.mnuEditSceduleTime.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuEditSceduleTime.Shortcut")));
			this.mnuEditSceduleTime.ShowShortcut = ((bool) (resources.GetObject("mnuEditSceduleTime.ShowShortcut")));
			this.mnuEditSceduleTime.Text = resources.GetString("mnuEditSceduleTime.Text");
			this.mnuEditSceduleTime.Visible = ((bool) (resources.GetObject("mnuEditSceduleTime.Visible")));
			this.mnuEditSceduleTime.Click += new System.EventHandler(this.mnuEditSceduleTime_Click);
			// 
			// mnuEditFileSet
			// 
			this.mnuEditFileSet.Enabled = ((bool) (resources.GetObject("mnuEditFileSet.Enabled")));
			this.mnuEditFileSet.Index = 1;
			this.mnuEditFileSet.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuEditFileSet.Shortcut")));
			this.mnuEditFileSet.ShowShortcut = ((bool) (resources.GetObject("mnuEditFileSet.ShowShortcut")));
			this.mnuEditFileSet.Text = resources.GetString("mnuEditFileSet.Text");
			this.mnuEditFileSet.Visible = ((bool) (resources.GetObject("mnuEditFileSet.Visible")));
			this.mnuEditFileSet.Click += new System.EventHandler(this.mnuEditFileSet_Click);
			// 
			// ctmDelete
			// 
			this.ctmDelete.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuDeleteSelected,
				this.mnuDeleteAll});
			this.ctmDelete.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("ctmDelete.RightToLeft")));
			// 
			// mnuDeleteSelected
			// 
			this.mnuDeleteSelected.Enabled = ((bool) (resources.GetObject("mnuDeleteSelected.Enabled")));
			this.mnuDeleteSelected.Index = 0;
			this.mnuDeleteSelected.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuDeleteSelected.Shortcut")));
			this.mnuDeleteSelected.ShowShortcut = ((bool) (resources.GetObject("mnuDeleteSelected.ShowShortcut")));
			this.mnuDeleteSelected.Text = resources.GetString("mnuDeleteSelected.Text");
			this.mnuDeleteSelected.Visible = ((bool) (resources.GetObject("mnuDeleteSelected.Visible")));
			this.mnuDeleteSelected.Click += new System.EventHandler(this.mnuDeleteSelected_Click);
			// 
			// mnuDeleteAll
			// 
			this.mnuDeleteAll.Enabled = ((bool) (resources.GetObject("mnuDeleteAll.Enabled")));
			this.mnuDeleteAll.Index = 1;
			this.mnuDeleteAll.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuDeleteAll.Shortcut")));
			this.mnuDeleteAll.ShowShortcut = ((bool) (resources.GetObject("mnuDeleteAll.ShowShortcut")));
			this.mnuDeleteAll.Text = resources.GetString("mnuDeleteAll.Text");
			this.mnuDeleteAll.Visible = ((bool) (resources.GetObject("mnuDeleteAll.Visible")));
			this.mnuDeleteAll.Click += new System.EventHandler(this.mnuDeleteAll_Click);
			// 
			// ScheduleSet
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte) (251)), ((System.Byte) (249)), ((System.Byte) (250)));
			this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.ltvBackupSets);
			this.Controls.Add(this.btnRunNow);
			this.Controls.Add(this.pcbBackground);
			this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font) (resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point) (resources.GetObject("$this.Location")));
			this.Name = "ScheduleSet";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size) (resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class runs in both cases to release its own resources.
			base.Dispose( disposing );
		}
	}
}
