/*
 * Hosts a LocalBackupContainer inside a wizard frame made by OnlineWizardFactory and relays events
 * both ways between them. Frame Back, Next and Finish clicks go to the container. The container's
 * button-state, focus, page-change and exit events come back to drive the frame's buttons, title
 * and help pane. Each page change updates a stack of visited page ids, and the stack's depth
 * becomes the step number in titles. Callers construct the form, then call one Load method to
 * choose the flow the container shows. On exit, FinishResult is set before the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;
using CyveTix;
using DorbeVex.Common;
using DorbeVex.Integration.Scheduler;

namespace LocalBackup
{
	/// <summary>
	/// Wizard window that puts the backup control inside the shared wizard frame. It maps the
	/// control's events onto the frame's buttons, title and help pane.
	/// </summary>
	public class LocalBackupStepForm : global::CyveTix.WizardForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Page ids in the order they were reached. The stack depth is the step number shown in
		/// titles.
		/// </summary>
		private readonly Stack steps = new Stack();
		/// <summary>
		/// Menu opened by ShowAdvacedMenu. Its two items are wired in InitializeComponent to the
		/// container's settings and exclusion-filter dialogs.
		/// </summary>
		private System.Windows.Forms.ContextMenu ctmAdvanced;
		private System.Windows.Forms.MenuItem mnuMiscBackupSettings;
		private System.Windows.Forms.MenuItem mnuAddModifyFileExclusionFilters;
		/// <summary>
		/// Created by LocalWizardFactory rather than with new. It is toggled visible in
		/// ucLocalBackupContainer_WizardPageChanged.
		/// </summary>
		private System.Windows.Forms.Button btnAdvaced;
		/// <summary>
		/// Hosted control that runs the pages and raises the events handled below. It ends up
		/// inside the frame's ContainerPanel, not directly on the form.
		/// </summary>
		private LocalBackupContainer ucLocalBackupContainer;
		/// <summary>
		/// Frame supplying the Back, Next and Cancel buttons, the title and the help pane. It is
		/// created by OnlineWizardFactory.
		/// </summary>
		private BaseWizardContainer ucBaseWizardContainer;

		/// <summary>
		/// Used only by ucBaseWizardContainer_OnProcessCmdKey to forward key messages. Its return
		/// value is ignored.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Page-level help text last written by ApplyFormResources. ShowControlSpecificInformation
		/// restores it when focus leaves a control that had swapped in its own text.
		/// </summary>
		private string currentDescription = string.Empty;
    
		/// <summary>
		/// The order here matters. The backup control must be moved into the frame's panel before
		/// it is positioned and made transparent.
		/// </summary>
		public LocalBackupStepForm() : base() 
		{
			// Creates both containers and subscribes to the backup control's events. Every step
			// below dereferences those fields, so none of them can run before this call.
			InitializeComponent();

			// Set after InitializeComponent, so it replaces the designer's ClientSize.
			Size = OnlineWizardFactory.Instance.FormSize;
			
			// The designer adds the backup control to the form itself. It is moved into the
			// frame's panel so the frame draws around it.
			Controls.Remove(ucLocalBackupContainer);
			// From here on, ucLocalBackupContainer's coordinates and transparency are relative to
			// the frame's panel.
			ucBaseWizardContainer.ContainerPanel.Controls.Add(ucLocalBackupContainer);
			// Relative to the frame's container panel, not the form.
			ucLocalBackupContainer.Location = new Point(9,52);
			// Stores the frame in the wizardContainer field that this class does not declare.
			wizardContainer = ucBaseWizardContainer;
			// Focus that reaches the empty panel is passed on to the backup control.
			ucBaseWizardContainer.ContainerPanel.GotFocus += new System.EventHandler(this.ContainerPanel_GotFocus);
			// Lets key messages the frame catches be re-sent to the hosted window.
			ucBaseWizardContainer.OnProcessCmdKey += new CyveTix.BaseWizardContainer.ProcessCmdKeyEventHandler(this.ucBaseWizardContainer_OnProcessCmdKey);

			ucLocalBackupContainer.SetTransparent();
			// Stays disabled until the backup control raises ChangeNextButton.
			ucBaseWizardContainer.NextButton.Enabled = false;

			// These handlers only forward to the container. The container picks the next page and
			// reports back through WizardPageChanged and the Change*Button events.
			ucBaseWizardContainer.ClickBack += new EventHandler(BackButton_Click);
			ucBaseWizardContainer.ClickNext += new EventHandler(NextButton_Click);
			// Finish carries the frame's own result. The handler cancels the container before
			// taking it over.
			ucBaseWizardContainer.Finish += new FinishWizardEventHandler(ucBaseWizardContainer_Finish);
		}

		/// <summary>
		/// Colours are set after the control has loaded its pages, and Next gets focus last.
		/// </summary>
		public void LoadBackupUI()
		{
			// The container loads its pages first. Only after that are the backup header and
			// left-panel colours applied.
			ucLocalBackupContainer.LoadBackupUI();

			ucBaseWizardContainer.TitleTextColor = DorbeVex.Common.RebrandManager.TextColor_LocalBackupWizard_Header;
			ucBaseWizardContainer.LeftPanelTextColor = DorbeVex.Common.RebrandManager.TextColor_LocalBackupWizard_LeftPanel;
			ucBaseWizardContainer.NextButton.Focus();
		}

		/// <summary>
		/// Uses the same backup colour pair as LoadBackupUI but does not move focus to Next.
		/// </summary>
		public void LoadManageScheduleUI()
		{
			ucLocalBackupContainer.LoadManageScheduleUI();

			ucBaseWizardContainer.TitleTextColor = DorbeVex.Common.RebrandManager.TextColor_LocalBackupWizard_Header;
			ucBaseWizardContainer.LeftPanelTextColor = DorbeVex.Common.RebrandManager.TextColor_LocalBackupWizard_LeftPanel;
		}

		/// <summary>
		/// Back is hidden only on this path. LoadEditBackupSchedule loads the same schedule but
		/// leaves Back visible.
		/// </summary>
		public void LoadEditSchedule(DorbeVex.Integration.Scheduler.Task task)
		{
			// Loads the given scheduler task into the container's schedule editing page.
			ucLocalBackupContainer.LoadEditSchedule(task);
			// Hiding Back here overrides the frame's default. A later ChangeBackButton event from
			// the container can still reset Visible through ChangeButton.
			ucBaseWizardContainer.BackButton.Visible = false;
			ucBaseWizardContainer.NextButton.Focus();
		}

		/// <summary>
		/// Loads an existing backup set by task and file name. Back and the colours are left
		/// unchanged.
		/// </summary>
		public void LoadEditBackupSet(Task task, string fileName)
		{
			ucLocalBackupContainer.LoadEditBackupSet(task, fileName);
			ucBaseWizardContainer.NextButton.Focus();
		}

		public void LoadEditBackupSchedule(Task task)
		{
			ucLocalBackupContainer.LoadEditSchedule(task);
			ucBaseWizardContainer.NextButton.Focus();
		}

		/// <summary>
		/// The restore flow takes the restore colour pair instead of the backup pair.
		/// </summary>
		public void LoadRestoreUI()
		{
			ucLocalBackupContainer.LoadRestoreUI();

			ucBaseWizardContainer.TitleTextColor = DorbeVex.Common.RebrandManager.TextColor_LocalRestoreWizard_Header;
			ucBaseWizardContainer.LeftPanelTextColor = DorbeVex.Common.RebrandManager.TextColor_LocalRestoreWizard_LeftPanel;
			ucBaseWizardContainer.NextButton.Focus();
		}

		/// <summary>
		/// Starts the restore flow for the given file without changing the colours.
		/// </summary>
		public void LoadRestoreFileUI(string filename)
		{
			ucLocalBackupContainer.LoadRestoreFileUI(filename);
			ucBaseWizardContainer.NextButton.Focus();
		}

		/// <summary>
		/// The Advanced button is shown only on the summary page. Every page change also updates
		/// the step stack through GetFormResources.
		/// </summary>
		private void ucLocalBackupContainer_WizardPageChanged(object LocalBackupContainer, WizardPageChangedEventArgs PageChangedInfo)
		{
			// Only SummaryPage shows the Advanced button. Leaving the summary page hides it again.
			btnAdvaced.Visible = (PageChangedInfo.NewPageId == WizardPages.SummaryPage);
			// Computing resources and updating the step stack happen in the same call, so this
			// handler is the one place the stack advances.
			ApplyFormResources(GetFormResources(PageChangedInfo.NewPageId));
		}

		/// <summary>
		/// Pairs a title with left-pane text. Both start as empty strings, so a page id the switch
		/// does not match gives a blank title and pane.
		/// </summary>
		private class FormResources
		{
			private string _leftPaneText = string.Empty;

			private string title = string.Empty;

			public string Title { get { return title; } set { title = value; } }
			public string LeftPaneText { get { return _leftPaneText; } set { _leftPaneText = value; } }
		}

		/// <summary>
		/// Also updates the step stack, so call it once per page change. Reaching a page already on
		/// the stack pops every page above it. A new page is pushed. For example, pages A, B, C
		/// give "step 3" on C. Going back to A pops C and B and gives "step 1".
		/// </summary>
		private FormResources GetFormResources(WizardPages wizardPageId)
		{
			FormResources formResources = new FormResources();

			string stepText = string.Empty;
			// Contains and the pops below compare boxed enum values by Equals.
			if (steps.Contains(wizardPageId))
			{
				// Contains is true here, so popping stops with the revisited page on top. That
				// page stays on the stack, and its step number equals its original position.
				while ((!steps.Peek().Equals(wizardPageId)) || (steps.Count==0))
				{
					steps.Pop();
				}
			}
			else
			{
				// A page seen for the first time is pushed even if it is only a detour, such as an
				// excludes or settings page, so it raises the step number of every later page.
				steps.Push(wizardPageId);
			}
			// Pages are pushed even when their title shows no step text, so they still count
			// toward later step numbers.
			if (steps.Count > 0)
			{
				// The step resource is formatted with the current depth. For example, after
				// BackupTypePage and then BackupFilesetPage the depth is 2, and the prefix is
				// built from 2.
				stepText = String.Format(Resources.LocalBackupStepForm_Step, steps.Count);
			}
      
			// A case that uses stepText shows a numbered title. A case that reads a title resource
			// directly shows a fixed one, although the stack still counted the page.
			switch (wizardPageId)
			{
				case WizardPages.BackupTypePage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_ManageLocalBackup;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_ManageLocalBackup;
					break;
				// This title resource takes the step count itself instead of a stepText prefix.
				case WizardPages.BackupModePage:
					formResources.Title = String.Format(Resources.LocalBackupStepForm_Title_BackupModePage, steps.Count);
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_BackupModePage;
					break;
				case WizardPages.BackupPreviousPage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_SetupIncrementalBackup;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_SetupIncrementalBackup;
					break;
				// Pages without stepText keep a fixed title that has no step number.
				case WizardPages.BackupManageSchedules:
					formResources.Title = Resources.LocalBackupStepForm_Title_ManageScheduledBackup;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_ManageScheduledBackup;
					break;
				case WizardPages.BackupFilesetPage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_WhatDoYouWantToBackup;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_WhatDoYouWantToBackup;
					break;
				case WizardPages.BackupExcludesPage:
					formResources.Title = Resources.LocalBackupStepForm_Title_BackupExcludesPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_BackupExcludesPage;
					break;
				case WizardPages.BackupLocationPage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_BackupLocationPage;
					// The location help text has the default local backup folder from
					// Settings.Folders inserted into it.
					formResources.LeftPaneText = String.Format(Resources.LocalBackupStepForm_Left_BackupLocationPage, DorbeVex.Common.Settings.Folders.DefaultLocalBackupFolder);
					break;
				case WizardPages.BackupSettingsPage:
					formResources.Title = Resources.LocalBackupStepForm_Title_BackupSettingsPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_BackupSettingsPage;
					break;
				case WizardPages.BackupSchedulePage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_BackupSchedulePage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_BackupSchedulePage;
					break;
				case WizardPages.BackupProgressPage:
					formResources.Title = Resources.LocalBackupStepForm_Title_BackupProgressPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_BackupProgressPage;
					break;
				case WizardPages.RestoreLocationPage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_RestoreLocationPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_RestoreLocationPage;
					break;
				case WizardPages.RestoreModePage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_RestoreModePage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_RestoreModePage;
					break;
				case WizardPages.RestoreDestinationPage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_RestoreDestinationPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_RestoreDestinationPage;
					break;
				case WizardPages.RestoreFilesetPage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_RestoreFilesetPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_RestoreFilesetPage;
					break;
				case WizardPages.RestoreSettingsPage:
					formResources.Title = stepText + Resources.LocalBackupStepForm_Title_RestoreSettingsPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_RestoreSettingsPage;
					break;
				case WizardPages.RestoreProgressPage:
					formResources.Title = Resources.LocalBackupStepForm_Title_RestoreProgressPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_RestoreProgressPage;
					break;
				case WizardPages.EditScedulePage:
					formResources.Title = Resources.LocalBackupStepForm_Title_EditScedulePage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_EditScedulePage;
					break;
				case WizardPages.SummaryPage:
					formResources.Title = Resources.LocalBackupStepForm_Title_SummaryPage;
					formResources.LeftPaneText = Resources.LocalBackupStepForm_Left_SummaryPage;
					break;
				// A page id with no case here gets the empty defaults of FormResources.
				case WizardPages.NothingPage:
					formResources.Title = string.Empty;
					formResources.LeftPaneText = string.Empty;
					break;
			}
			return formResources;
		}

		/// <summary>
		/// Writes both texts to the frame and records the pane text in currentDescription, so
		/// control-leave events can bring it back.
		/// </summary>
		private void ApplyFormResources(FormResources formResources)
		{
			ucBaseWizardContainer.TitleText = formResources.Title;
			ucBaseWizardContainer.DescriptionText = formResources.LeftPaneText;
			currentDescription = formResources.LeftPaneText;
		}

		/// <summary>
		/// Focus entering certain controls swaps the help pane for text about that control. Other
		/// events leave it unchanged.
		/// </summary>
		private void ShowControlSpecificInformation(object sender, WizardPageControlChangedEventArgs e)
		{
			// Every control event is logged by enum value before the switch, including those that
			// change nothing.
			global::DorbeVex.Common.SysLog.Info("Control event: " + e.Ctrl);
			switch (e.Ctrl)
			{
				case LocalBackupLib._WizardControlEnum.OnCmbManageScheduleControlEnter:
					ucBaseWizardContainer.DescriptionText = Resources.LocalBackupStepForm_Left_ManageSchedules;
					break;
				case LocalBackupLib._WizardControlEnum.OnCmbExistingBackupToCreateIncControlEnter:
					ucBaseWizardContainer.DescriptionText = Resources.LocalBackupStepForm_Left_SelectExisting;
					break;
				case LocalBackupLib._WizardControlEnum.OnRbCreateIncBackupControlEnter:
					ucBaseWizardContainer.DescriptionText = Resources.LocalBackupStepForm_Left_CreateIncremental;
					break;
				case LocalBackupLib._WizardControlEnum.OnRbFullBackupControlEnter:
					ucBaseWizardContainer.DescriptionText = Resources.LocalBackupStepForm_Left_FullBackup;
					break;
				case LocalBackupLib._WizardControlEnum.OnRbIncBackupControlEnter:
					ucBaseWizardContainer.DescriptionText = Resources.LocalBackupStepForm_Left_IncrementalBackup;
					break;
				// Restores the page text, not the text of the last control, so it only works if
				// ApplyFormResources ran for the current page.
				case LocalBackupLib._WizardControlEnum.OnControlLeave:
					ucBaseWizardContainer.DescriptionText = currentDescription;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// FinishResult is set before Close so that it is ready once the form has closed. Any
		/// result other than CloseApplication leads back to local backup management.
		/// </summary>
		private void ucLocalBackupContainer_Exit(object sender, EventArgs e)
		{
			// Maps the summary page's choice onto the WizardForm result type.
			switch (ucLocalBackupContainer.GetResultType)
			{
				case LocalWizardSummary.ResultType.CloseApplication:
					FinishResult = global::CyveTix.FinishResult.Exit;
					break;
				case LocalWizardSummary.ResultType.GoToHomePage:
					FinishResult = global::CyveTix.FinishResult.ShowManageLocalBackup;
					break;
				case LocalWizardSummary.ResultType.GoToManageShedule:
				default:
					FinishResult = global::CyveTix.FinishResult.ShowManageLocalBackup;
					break;
			}
			// Closing runs only after FinishResult has been assigned above.
			Close();
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
			// The container decides whether moving on is allowed. This form does not check page
			// state.
			ucLocalBackupContainer.Next();
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
			ucLocalBackupContainer.Back();
		}

		/// <summary>
		/// The backup control is cancelled before the frame's result is taken over.
		/// </summary>
		private void ucBaseWizardContainer_Finish(object sender, FinishWizardEventArgs args)
		{
			// Cancel runs before FinishResult is overwritten, so any result the container sets
			// during Cancel is replaced by args.Result.
			ucLocalBackupContainer.Cancel();
			FinishResult = args.Result;
		}

		private void ucLocalBackupContainer_ChangeCancelButton(object sender, ChangeButtonEventArgs e)
		{
			// All three Change*Button handlers share ChangeButton and differ only in which frame
			// button they target.
			ChangeButton(ucBaseWizardContainer.CancelButton, e);
		}

		private void ucLocalBackupContainer_ChangeBackButton(object sender, ChangeButtonEventArgs e)
		{
			ChangeButton(ucBaseWizardContainer.BackButton, e);
		}

		private void ucLocalBackupContainer_ChangeNextButton(object sender, ChangeButtonEventArgs e)
		{
			ChangeButton(ucBaseWizardContainer.NextButton, e);
		}

		/// <summary>
		/// A null Name keeps the current caption. Enabled and Visible are always applied.
		/// </summary>
		private void ChangeButton(Button button, ChangeButtonEventArgs e)
		{
			// Lets the container toggle Enabled or Visible without resending the caption.
			if (null != e.Name)
				button.Text = e.Name;
			button.Enabled = e.Enabled;
			button.Visible = e.Visible;
		}

		/// <summary>
		/// The button is a direct child of the form, so its Left and Bottom are already in form
		/// coordinates. The menu opens under its lower-left corner.
		/// </summary>
		private void ShowAdvacedMenu()
		{
			// The Point is in the form's client coordinates because Show receives this form as its
			// control.
			ctmAdvanced.Show(this, new System.Drawing.Point(btnAdvaced.Left, btnAdvaced.Bottom));
		}

		/// <summary>
		/// Opens the menu as soon as a mouse button goes down on the button.
		/// </summary>
		private void btnAdvaced_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowAdvacedMenu();
		}

		/// <summary>
		/// Click also fires when the button is pressed from the keyboard, so the menu is reachable
		/// without a mouse.
		/// </summary>
		private void btnAdvaced_Click(object sender, System.EventArgs e)
		{
			ShowAdvacedMenu();
		}

		private void mnuMiscBackupSettings_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.ShowMiscBackupSettings();
		}

		private void mnuAddModifyFileExclusionFilters_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.ShowAddModifyFileExclusionFilters();
		}

		private void ucLocalBackupContainer_NextButtonFocus(object sender, System.EventArgs e)
		{
			// Asks the frame to place focus on its Next button through its own SetNextFocus
			// method.
			ucBaseWizardContainer.SetNextFocus();
		}

		private void ucLocalBackupContainer_BackButtonFocus(object sender, System.EventArgs e)
		{
			ucBaseWizardContainer.BackButton.Focus();
		}

		/// <summary>
		/// Redirects focus from the empty panel to the hosted control, so the keyboard does not
		/// stop on the panel.
		/// </summary>
		private void ContainerPanel_GotFocus(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.Focus();
		}

		/// <summary>
		/// Key messages caught by the frame are re-sent unchanged to the hosted ucAxAxLocalBackup
		/// window, so that control still receives keys the frame would otherwise handle.
		/// </summary>
		private void ucBaseWizardContainer_OnProcessCmdKey(object sender, CyveTix.BaseWizardContainer.ProcessCmdKeyEventArgs e)
		{
			// Forwards the Msg, WParam and LParam of the frame's key message unchanged. Msg is
			// cast to uint to match the P/Invoke signature.
			SendMessage(this.ucLocalBackupContainer.ucAxAxLocalBackup.Handle, (uint)e.Msg.Msg, e.Msg.WParam, e.Msg.LParam);
		}

		/// <summary>
		/// The title is mirrored into the frame, which draws its own caption.
		/// </summary>
		public override string TitleText
		{
			get
			{
				return base.TitleText;
			}
			set
			{
				base.TitleText = value;
				// Keeps the frame's drawn caption in step with the form's title on every
				// assignment.
				ucBaseWizardContainer.TitleFormText = value;
			}
		}

		/// <summary>
		/// Children are set explicitly so that both hosted containers follow the form's text
		/// colour.
		/// </summary>
		public override Color ForeColor
		{
      get
      {
        return base.ForeColor;
      }
      set
      {
        base.ForeColor = value;
        // Sets the colour on each container explicitly rather than relying on the form's ambient
        // ForeColor.
        ucLocalBackupContainer.ForeColor = value;
        ucBaseWizardContainer.ForeColor = value;
      }
    }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalBackupStepForm));
			this.ctmAdvanced = new System.Windows.Forms.ContextMenu();
			this.mnuMiscBackupSettings = new System.Windows.Forms.MenuItem();
			this.mnuAddModifyFileExclusionFilters = new System.Windows.Forms.MenuItem();
			this.btnAdvaced = LocalWizardFactory.Instance.CreateAdvancedButton();
			this.ucLocalBackupContainer = new LocalBackupContainer();
			this.ucBaseWizardContainer = OnlineWizardFactory.Instance.CreateWizardContainer();
			this.SuspendLayout();
			// 
			// ctmAdvanced
			// 
			this.ctmAdvanced.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuMiscBackupSettings,
            this.mnuAddModifyFileExclusionFilters});
			this.ctmAdvanced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctmAdvanced.RightToLeft")));
			// 
			// mnuMiscBackupSettings
			// 
			this.mnuMiscBackupSettings.Enabled = ((bool)(resources.GetObject("mnuMiscBackupSettings.Enabled")));
			this.mnuMiscBackupSettings.Index = 0;
			this.mnuMiscBackupSettings.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuMiscBackupSettings.Shortcut")));
			this.mnuMiscBackupSettings.ShowShortcut = ((bool)(resources.GetObject("mnuMiscBackupSettings.ShowShortcut")));
			this.mnuMiscBackupSettings.Text = resources.GetString("mnuMiscBackupSettings.Text");
			this.mnuMiscBackupSettings.Visible = ((bool)(resources.GetObject("mnuMiscBackupSettings.Visible")));
			this.mnuMiscBackupSettings.Click += new System.EventHandler(this.mnuMiscBackupSettings_Click);
			// 
			// mnuAddModifyFileExclusionFilters
			// 
			this.mnuAddModifyFileExclusionFilters.Enabled = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.Enabled")));
			this.mnuAddModifyFileExclusionFilters.Index = 1;
			this.mnuAddModifyFileExclusionFilters.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuAddModifyFileExclusionFilters.Shortcut")));
			this.mnuAddModifyFileExclusionFilters.ShowShortcut = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.ShowShortcut")));
			this.mnuAddModifyFileExclusionFilters.Text = resources.GetString("mnuAddModifyFileExclusionFilters.Text");
			this.mnuAddModifyFileExclusionFilters.Visible = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.Visible")));
			this.mnuAddModifyFileExclusionFilters.Click += new System.EventHandler(this.mnuAddModifyFileExclusionFilters_Click);
			// 
			// btnAdvaced
			// 
			this.btnAdvaced.AccessibleDescription = resources.GetString("btnAdvaced.AccessibleDescription");
			this.btnAdvaced.AccessibleName = resources.GetString("btnAdvaced.AccessibleName");
			this.btnAdvaced.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAdvaced.Anchor")));
			this.btnAdvaced.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAdvaced.Dock")));
			this.btnAdvaced.Enabled = ((bool)(resources.GetObject("btnAdvaced.Enabled")));
			this.btnAdvaced.Font = ((System.Drawing.Font)(resources.GetObject("btnAdvaced.Font")));
			this.btnAdvaced.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAdvaced.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAdvaced.ImeMode")));
			this.btnAdvaced.Location = ((System.Drawing.Point)(resources.GetObject("btnAdvaced.Location")));
			this.btnAdvaced.Name = "btnAdvaced";
			this.btnAdvaced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAdvaced.RightToLeft")));
			this.btnAdvaced.Size = ((System.Drawing.Size)(resources.GetObject("btnAdvaced.Size")));
			this.btnAdvaced.TabIndex = ((int)(resources.GetObject("btnAdvaced.TabIndex")));
			this.btnAdvaced.Text = resources.GetString("btnAdvaced.Text");
			this.btnAdvaced.Visible = ((bool)(resources.GetObject("btnAdvaced.Visible")));
			this.btnAdvaced.Click += new System.EventHandler(this.btnAdvaced_Click);
			this.btnAdvaced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAdvaced_MouseDown);
			// 
			// ucLocalBackupContainer
			// 
			this.ucLocalBackupContainer.AccessibleDescription = resources.GetString("ucLocalBackupContainer.AccessibleDescription");
			this.ucLocalBackupContainer.AccessibleName = resources.GetString("ucLocalBackupContainer.AccessibleName");
			this.ucLocalBackupContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucLocalBackupContainer.Anchor")));
			this.ucLocalBackupContainer.AutoScroll = ((bool)(resources.GetObject("ucLocalBackupContainer.AutoScroll")));
			this.ucLocalBackupContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.AutoScrollMargin")));
			this.ucLocalBackupContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.AutoScrollMinSize")));
			this.ucLocalBackupContainer.BackColor = System.Drawing.Color.SteelBlue;
			this.ucLocalBackupContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLocalBackupContainer.BackgroundImage")));
			this.ucLocalBackupContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucLocalBackupContainer.Dock")));
			this.ucLocalBackupContainer.Enabled = ((bool)(resources.GetObject("ucLocalBackupContainer.Enabled")));
			this.ucLocalBackupContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucLocalBackupContainer.Font")));
			this.ucLocalBackupContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucLocalBackupContainer.ImeMode")));
			this.ucLocalBackupContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucLocalBackupContainer.Location")));
			this.ucLocalBackupContainer.Name = "ucLocalBackupContainer";
			this.ucLocalBackupContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucLocalBackupContainer.RightToLeft")));
			this.ucLocalBackupContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.Size")));
			this.ucLocalBackupContainer.TabIndex = ((int)(resources.GetObject("ucLocalBackupContainer.TabIndex")));
			this.ucLocalBackupContainer.Visible = ((bool)(resources.GetObject("ucLocalBackupContainer.Visible")));
			this.ucLocalBackupContainer.ChangeCancelButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeCancelButton);
			this.ucLocalBackupContainer.Exit += new System.EventHandler(this.ucLocalBackupContainer_Exit);
			this.ucLocalBackupContainer.WizardPageControlChanged += new WizardPageControlChangedHandler(this.ShowControlSpecificInformation);
			this.ucLocalBackupContainer.WizardPageChanged += new WizardPageChangedHandler(this.ucLocalBackupContainer_WizardPageChanged);
			this.ucLocalBackupContainer.ChangeBackButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeBackButton);
			this.ucLocalBackupContainer.ChangeNextButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeNextButton);
			this.ucLocalBackupContainer.NextButtonFocus += new System.EventHandler(this.ucLocalBackupContainer_NextButtonFocus);
			this.ucLocalBackupContainer.BackButtonFocus += new System.EventHandler(this.ucLocalBackupContainer_BackButtonFocus);
			// 
			// ucBaseWizardContainer
			// 
			this.ucBaseWizardContainer.AccessibleDescription = resources.GetString("ucBaseWizardContainer.AccessibleDescription");
			this.ucBaseWizardContainer.AccessibleName = resources.GetString("ucBaseWizardContainer.AccessibleName");
			this.ucBaseWizardContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucBaseWizardContainer.Anchor")));
			this.ucBaseWizardContainer.AutoScroll = ((bool)(resources.GetObject("ucBaseWizardContainer.AutoScroll")));
			this.ucBaseWizardContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.AutoScrollMargin")));
			this.ucBaseWizardContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.AutoScrollMinSize")));
			this.ucBaseWizardContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucBaseWizardContainer.BackgroundImage")));
			this.ucBaseWizardContainer.DescriptionText = "";
			this.ucBaseWizardContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucBaseWizardContainer.Dock")));
			this.ucBaseWizardContainer.Enabled = ((bool)(resources.GetObject("ucBaseWizardContainer.Enabled")));
			this.ucBaseWizardContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucBaseWizardContainer.Font")));
			this.ucBaseWizardContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucBaseWizardContainer.ImeMode")));
			this.ucBaseWizardContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucBaseWizardContainer.Location")));
			this.ucBaseWizardContainer.Name = "ucBaseWizardContainer";
			this.ucBaseWizardContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucBaseWizardContainer.RightToLeft")));
			this.ucBaseWizardContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.Size")));
			this.ucBaseWizardContainer.TabIndex = ((int)(resources.GetObject("ucBaseWizardContainer.TabIndex")));
			this.ucBaseWizardContainer.Visible = ((bool)(resources.GetObject("ucBaseWizardContainer.Visible")));
			// 
			// LocalBackupStepForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.ucLocalBackupContainer);
			this.Controls.Add(this.btnAdvaced);
			this.Controls.Add(this.ucBaseWizardContainer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "LocalBackupStepForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True when called through Dispose(). False from a finalizer, when managed members
			// must not be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class disposes in both cases, which also disposes the child controls added
			// to the form.
			base.Dispose( disposing );
		}

	}
}
