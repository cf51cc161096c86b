/*
 * Hosts an ActiveX backup and restore wizard together with three sibling panels (a schedule time
 * editor, a list of scheduled backups and a summary page), and shows one of them at a time
 * according to a step value. The outer host drives it through the Load methods, Back, Next and
 * Cancel, and learns about button captions, enabled and visible state, page changes, focus moves
 * and the end of the flow through the events it raises. Assigning StepControlValue shows the
 * matching panel, hides the others and raises the button and page events, so most flows are just a
 * sequence of step changes. Events from the ActiveX control (DoShowSchedule, BackupFinished,
 * WizardPageChanged, WizardButtonStateChanged) move the step forward and create, save or run the
 * scheduled task. The task being edited, the backup mode and file parsed from scheduler arguments,
 * the start point and the last page id are shared fields that later steps read.
 */
namespace LocalBackup
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;

	/// <summary>
	/// Interaction manage local backup and control SOS Local Backup file set manager.
	/// </summary>
	public class LocalBackupContainer: System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Invoked when next control try pass to back page.
		/// </summary>
		public event System.EventHandler BackButtonFocus;

		/// <summary>
		/// Invoked when back button property change.
		/// </summary>
		public event CyveTix.ChangeButtonEventHandler ChangeBackButton;

		/// <summary>
		/// Invoked when cancel button property change.
		/// </summary>
		public event CyveTix.ChangeButtonEventHandler ChangeCancelButton;
		
		/// <summary>
		/// Invoked when next button property change.
		/// </summary>
		public event CyveTix.ChangeButtonEventHandler ChangeNextButton;

		/// <summary>
		/// Invoked when user exit from local backup container.
		/// </summary>
		public event System.EventHandler Exit;

		/// <summary>
		/// Invoked when next control try pass to next page.
		/// </summary>
		public event System.EventHandler NextButtonFocus;

		/// <summary>
		/// Invoked when Wizard Page has changed.
		/// </summary>
		public event WizardPageChangedHandler WizardPageChanged;
		
		/// <summary>
		/// Invoked when Wizard Page Control has changed.
		/// </summary>
		public event WizardPageControlChangedHandler WizardPageControlChanged;

		/// <summary>
		/// Start point of the backup process.
		/// </summary>
		private enum StartEnum
		{
			/// <summary>
			/// Start backup process from wizard.
			/// </summary>
			FromWizard,

			/// <summary>
			/// Start backup process from manage schedules.
			/// </summary>
			FromManage,
		}

		/// <summary>
		/// Current wizard step.
		/// </summary>
		private enum StepControlEnum
		{
			/// <summary>
			/// In step local backup.
			/// </summary>
			LocalBackup,
			
			/// <summary>
			/// In step schedule.
			/// </summary>
			Schedule,

			/// <summary>
			/// In step manage schedule.
			/// </summary>
			ManageSchedule,

			/// <summary>
			/// In step edit schedule.
			/// </summary>
			EditSchedule,

			/// <summary>
			/// In step EditFileset.
			/// </summary>
			EditFileSet,

			/// <summary>
			/// In step summary.
			/// </summary>
			Summary,

			/// <summary>
			/// In add/modify file exclusion filters.
			/// </summary>
			AddModifyFileExclusionFilters,

			/// <summary>
			/// In miscellaneous backup settings.
			/// </summary>
			MiscBackupSettings,
		}

		// Default Job Name From pwcsFileName
		private string						_defaultScheduledTaskName = string.Empty;
		/// <summary>
		/// False in restore mode. SetButtonProperties then takes button visibility from the ActiveX
		/// button object instead of computing it locally.
		/// </summary>
		private bool						_isBackupMode  = true;
		/// <summary>
		/// Filled together with _pwcsFileName by ParseSchedulerArguments inside
		/// SetDefaultScheduledTaskName. Both values are passed to SaveTaskLocalBackup and
		/// GetParametersForLocalBackup when a task is saved or the runner is started directly.
		/// </summary>
		private string						_pwcsBackupMode = string.Empty;
		private string						_pwcsFileName = string.Empty;
		/// <summary>
		/// Task being edited. It is set by EditLocalBackupSchedule, LoadEditBackupSet or the
		/// EditFileSet list button. Next (EditSchedule) and BackupFinished (EditFileSet) read its
		/// name, parameters and first trigger, so it must be non-null in those steps.
		/// </summary>
		private DorbeVex.Integration.Scheduler.Task _editScheduler;
		/// <summary>
		/// When true, an edit was opened through LoadEditSchedule or LoadEditBackupSet. Finishing
		/// or going back from the edit then raises Exit instead of returning to the schedule list.
		/// </summary>
		private bool						_loadEditWizardStepFromExternalCode;
		/// <summary>
		/// Last page id passed through OnWizardPageChanged. Back on the LocalBackup step and the
		/// Back button visibility rule branch on it.
		/// </summary>
		private WizardPages					_nextPage;
		/// <summary>
		/// FromWizard is set by the Load UI methods and FromManage each time the schedule list is
		/// shown. It decides where Back goes and which result type the summary gets.
		/// </summary>
		private StartEnum					_startControl;
		/// <summary>
		/// Backing field only. Assign through StepControlValue, because the setter does the panel
		/// switching and raises the button and page events.
		/// </summary>
		private StepControlEnum				_stepControl;

		private System.ComponentModel.Container components = null;
		internal AxLocalBackupLib.AxAxLocalBackup ucAxAxLocalBackup;
		private ScheduleSet ucScheduleSet;
		private BackupTime ucBackupTime;
		private LocalWizardSummary ucLocalWizardSummary;

		/// <summary>
		/// Local backup constructor.
		/// </summary>
		public LocalBackupContainer()
		{
			// Must come first, because the child controls used below are created in
			// InitializeComponent.
			InitializeComponent();

			ucBackupTime.SetTransparent();
			ucLocalWizardSummary.SetTransparent();
			// The summary background is loaded from the image path held in the application
			// settings.
			ucLocalWizardSummary.SetBackgroundImage(new Bitmap(DorbeVex.Common.AppSettings.LocalBackupBackgroundImage));
		}

		/// <summary>
		/// Backup Runner Path
		/// </summary>
		public string BackupRunnerPath { get { return AxLocalBackup.BackupRunner; } }
		
		private AxLocalBackupLib.AxAxLocalBackup AxLocalBackup { get { return ucAxAxLocalBackup; } }
		
		#region  Public Interface

		/// <summary>
		/// Restore mode default.
		/// </summary>
		public void LoadRestoreUI()
		{
			// Restore mode is set before the ActiveX call, so any button events raised while the
			// restore pages appear are handled with restore rules.
			_isBackupMode = false;
			StepControlValue = StepControlEnum.LocalBackup;
			StartValue = StartEnum.FromWizard;
			DorbeVex.Common.SysLog.Info("Call AxLocalBackup.ShowRestoreUI()");
			AxLocalBackup.ShowRestoreUI();
		}

		/// <summary>
		/// Restore mode under spesified file name.
		/// </summary>
		/// <param name="backupFileName"></param>
		public void LoadRestoreFileUI(string backupFileName)
		{
			_isBackupMode = false;
			StepControlValue = StepControlEnum.LocalBackup;
			StartValue = StartEnum.FromWizard;
			DorbeVex.Common.SysLog.Info("Call AxLocalBackup.ShowRestoreFileUI({0})", backupFileName);
			AxLocalBackup.ShowRestoreFileUI(backupFileName);
		}

		/// <summary>
		/// Create new backup set.
		/// </summary>
		public void LoadBackupUI()
		{
			_isBackupMode = true;
			// Resets the schedule editor to an empty name with the schedule enabled, in the mode
			// that allows disabling it. Values left over from an earlier run therefore do not
			// reach the new wizard.
			ucBackupTime.ScheduleName = string.Empty;
			ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Create_AllowDisable;
			ucBackupTime.DisableSchedule = false;
			// Wizard flow: ActiveX pages, then DoShowSchedule moves to Schedule, then Next moves
			// to Summary, then Next saves the file set and BackupFinished creates the task.
			StepControlValue = StepControlEnum.LocalBackup;
			StartValue = StartEnum.FromWizard;
			DorbeVex.Common.SysLog.Info("Call AxLocalBackup.ShowBackupUI()");
			AxLocalBackup.ShowBackupUI();
		}

		/// <summary>
		/// Show the scheduled backups, as the main window does after a wizard.
		/// </summary>
		public void LoadManageScheduleUI()
		{
			_isBackupMode = true;
			// The setter reloads the list, hides Next and sets StartValue to FromManage.
			StepControlValue = StepControlEnum.ManageSchedule;
		}

		/// <summary>
		/// Edit specified schedule. It will use from EAS (Scheduled tasks) plugin.
		/// </summary>
		/// <param name="task"></param>
		public void LoadEditSchedule(DorbeVex.Integration.Scheduler.Task task)
		{
			EditLocalBackupSchedule(task);
			// Set after the edit step has been shown, so the step change inside
			// EditLocalBackupSchedule still runs with the old flag value.
			_loadEditWizardStepFromExternalCode = true;
		}

		/// <summary>
		/// Edit specified backupset. It will use from EAS (Scheduled tasks) plugin.
		/// </summary>
		/// <param name="task"></param>
		/// <param name="fileName"></param>
		public void LoadEditBackupSet(DorbeVex.Integration.Scheduler.Task task,  string fileName)
		{
			// Stored before opening the file set because BackupFinished reuses this task's name
			// and first trigger when the edited file set is saved.
			_editScheduler = task;
			EditLocalBackupFileSet(fileName);
			_loadEditWizardStepFromExternalCode = true;
		}

		/// <summary>
		/// Cancel backup set edit process.
		/// </summary>
		public void Cancel()
		{
			// The ActiveX wizard is cancelled first, then Exit tells the host to leave this
			// control.
			AxLocalBackup.Cancel();
			OnExit();
		}

		/// <summary>
		/// Back button click.
		/// </summary>
		public void Back()
		{
			// Each step has its own back target. BackButtonFocus is raised after every branch.
			switch(StepControlValue)
			{
				case StepControlEnum.EditSchedule:
				case StepControlEnum.EditFileSet:
					
					// Edits are abandoned in the ActiveX control before leaving. External callers
					// get Exit, list callers return to the schedule list.
					AxLocalBackup.Cancel();
					if(_loadEditWizardStepFromExternalCode) 
						OnExit();
					else
						StepControlValue = StepControlEnum.ManageSchedule;
					break;
				case StepControlEnum.AddModifyFileExclusionFilters:
				case StepControlEnum.MiscBackupSettings:
					// Index 0 is the Cancel slot of the ActiveX button array (see
					// SetButtonProperties), so Back closes the filter or settings sub-dialog.
					ClickControlButton(0);
					break;
				case StepControlEnum.Summary:
					// Started from the list, the file set pages come just before the summary, so
					// Back reopens them. Started from the wizard, the schedule page does.
					if(StartValue == StartEnum.FromManage)
					{
						StepControlValue = StepControlEnum.LocalBackup;
						AxLocalBackup.ShowAfterScheduleSettingUI(0);
					}
					else 
						StepControlValue = StepControlEnum.Schedule;
					break;
				case StepControlEnum.Schedule:
					// Started from the list, the schedule page is the first step, so Back leaves
					// it. Started from the wizard, Back returns to the ActiveX pages that came
					// before it.
					if(StartValue == StartEnum.FromManage)
					{
						if(_loadEditWizardStepFromExternalCode) 
							OnExit();
						else
							StepControlValue = StepControlEnum.ManageSchedule;
					}
					else
					{
						StepControlValue = StepControlEnum.LocalBackup;
						AxLocalBackup.ShowAfterScheduleSettingUI(0);
					}
					break;
				case StepControlEnum.ManageSchedule:
					// Back from the schedule list starts a fresh backup wizard.
					LoadBackupUI();
					break;
				case StepControlEnum.LocalBackup:
					switch(_nextPage)
					{
						// On the first backup page the ActiveX wizard is cancelled. From the list,
						// Back returns to the schedule page that came first; from the wizard, it
						// exits.
						case WizardPages.BackupTypePage:
							ucAxAxLocalBackup.Cancel();
							if (StartValue == StartEnum.FromManage)
								StepControlValue = StepControlEnum.Schedule;
							else
								OnExit();
							break;
						case WizardPages.RestoreLocationPage:
							OnExit();
							break;
						default:
							// On any other ActiveX page, Back is forwarded to the ActiveX
							// control's own Back button (index 1).
							ClickControlButton(1);
							break;
					}
					break;
			}
			OnBackButtonFocus();
		}

		/// <summary>
		/// Next button click.
		/// </summary>
		public void Next()
		{
			switch(StepControlValue)
			{
				case StepControlEnum.Schedule:
					// Validation gate. Returning here also skips NextButtonFocus.
					if(!ucBackupTime.AllowNext())
						return;

					// Create mode comes from the list's New button: the schedule was chosen first,
					// so the file set pages follow. The wizard's Create_AllowDisable mode goes
					// straight to the summary.
					if(ucBackupTime.ShedulerEditMode == BackupTime.ShedulerMode.Create)
					{
						StepControlValue = StepControlEnum.LocalBackup;
						AxLocalBackup.ShowManagedBackupUI(ucBackupTime.ScheduleName);
					}
					else
						StepControlValue = StepControlEnum.Summary;
					break;
				case StepControlEnum.Summary:
					// With the schedule disabled and run-now unchecked, nothing is saved and the
					// step stays on the summary. The schedule itself is created in
					// LocalBackup_BackupFinished.
					if(ucBackupTime.DisableSchedule == false || ucLocalWizardSummary.RunBackupNow == true)
						AxLocalBackup.SaveScheduledFileset();
					break;
				case StepControlEnum.EditSchedule:
					if(!ucBackupTime.AllowNext())
						return;

					DorbeVex.Integration.Scheduler.Scheduler scheduler = new DorbeVex.Integration.Scheduler.Scheduler();
					// The old task is deleted by its old name before saving, so a renamed schedule
					// does not leave the old task behind.
					scheduler.DeleteTask(_editScheduler.Name);

					// Re-parses the old task's parameters so the backup mode and file carry over
					// into the new task.
					SetDefaultScheduledTaskName(_editScheduler.Parameters);

					DorbeVex.Integration.Scheduler.Task task =
						SOSLibrary.TaskSheduler.TaskService.SaveTaskLocalBackup( ucBackupTime.GetTaskTime(), ucBackupTime.ScheduleName, AxLocalBackup.BackupRunner,
							_pwcsBackupMode, _pwcsFileName);

					// A failed save only shows a message; the flow still leaves the edit step
					// below.
					if(task == null )
					{
						DorbeVex.UI.SOSMessageBox.Show(this, DorbeVex.Common.Resources.MB_UnableCreateSchedule, 
							DorbeVex.Common.Resources.MB_Error, MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk);
					}
					
					// The edit state is cleared whether or not the save succeeded. The step then
					// goes back to the schedule list, or Exit is raised for an outside caller.
					_editScheduler = null;
					if(_loadEditWizardStepFromExternalCode)
						OnExit();
					else
						StepControlValue = StepControlEnum.ManageSchedule;
					break;
				case StepControlEnum.EditFileSet:
					// After confirmation, Next is forwarded to the ActiveX control (index 2).
					// LocalBackup_DoShowSchedule and LocalBackup_BackupFinished both check the
					// EditFileSet step to finish the save.
					DialogResult result = DorbeVex.UI.SOSMessageBox.Show(this.ParentForm, DorbeVex.Common.Resources.MB_ConfirmEditFileSet, 
						DorbeVex.Common.Resources.MB_Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning );
					if(result == DialogResult.OK)
						ClickControlButton(2);
					break;
				default:
					// The LocalBackup, filter, settings and list steps forward Next to the ActiveX
					// control's Next button.
					ClickControlButton(2);
					break;
			}			
			OnNextButtonFocus();
		}
		
		/// <summary>
		/// change back ground image
		/// </summary>
		public virtual void SetTransparent()
		{
			// Only the schedule editor is switched; the summary was set in the constructor.
			ucBackupTime.SetTransparent();
		}

		/// <summary>
		/// Show file exclusion dialog
		/// </summary>
		public void ShowAddModifyFileExclusionFilters()
		{
			// The ActiveX dialog is shown first, then the step change relabels Next as Save.
			AxLocalBackup.ShowAddModifyFileExclusionFilters();
			StepControlValue = StepControlEnum.AddModifyFileExclusionFilters;
			OnNextButtonFocus();
		}

		/// <summary>
		/// Show miscentlaneous backup settings dialog.
		/// </summary>
		public void ShowMiscBackupSettings()
		{
			// Same order as ShowAddModifyFileExclusionFilters: show the dialog, then relabel Next
			// as Save.
			AxLocalBackup.ShowMiscBackupSettings();
			StepControlValue = StepControlEnum.MiscBackupSettings;
			OnNextButtonFocus();
		}

		#endregion

		/// <summary>
		/// Parse Scheduler Arguments.
		/// </summary>
		/// <param name="pwcsFileName"></param>
		/// <param name="mode"></param>
		/// <param name="filename"></param>
		public static void ParseSchedulerArguments(string pwcsFileName, out string mode,out string filename)
		{
			// Splits an argument string of up to three quoted parts into mode and file name. A
			// null argument throws NullReferenceException here, outside the try.
			pwcsFileName = pwcsFileName.Trim('"',' ');

			// The last separator quote-space-quote marks where the file name begins; without any
			// separator the whole string is the file name and the mode is "default".
			int firstPartEnd = pwcsFileName.LastIndexOf("\" \"");
			try
			{
				if (firstPartEnd == -1)
				{

					filename = pwcsFileName;
					mode = "default";
				}
				else
				{
					filename = pwcsFileName.Substring(firstPartEnd + 3);

					// Searches for an earlier separator only in the text before the last one. For
					// "name" "full" "x.bak", the trimmed text is name" "full" "x.bak; the last
					// separator is at 11, so the file name is x.bak. The earlier one is at 4, so
					// mode = Substring(7, 11-4-3) = full.
					int secondPartStart = pwcsFileName.IndexOf("\" \"",0,firstPartEnd);

					if (secondPartStart == -1)
					{
						// Two parts, e.g. "full" "x.bak": the trimmed text is full" "x.bak, the
						// last separator is at 4 and no earlier one is found, so mode =
						// Substring(0, 4) = full.
						mode = pwcsFileName.Substring(0, firstPartEnd);
					}
					else
					{
						mode = pwcsFileName.Substring(secondPartStart + 3,firstPartEnd - secondPartStart-3);
					}

				}
			}
			catch(ArgumentException aex)
			{
				// Substring range errors derive from ArgumentException and land here. Both outputs
				// become empty.
				DorbeVex.Common.SysLog.Error(aex, "Parsing pwcsFileName string:" + pwcsFileName);
				filename = string.Empty;
				mode = string.Empty;
			}
		}

		/// <summary>
		///	Events hiden, Change backup cancel button.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnChangeCancelButton(CyveTix.ChangeButtonEventArgs e)
		{
			// Event raisers check for null because an event with no subscribers has no delegate.
			if (ChangeCancelButton != null) 
				ChangeCancelButton(this, e); // Invokes the delegates. 
		}
		/// <summary>
		///	Events hiden, Change backup back button.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnChangeBackButton(CyveTix.ChangeButtonEventArgs e)
		{
			if (ChangeBackButton != null) 
				ChangeBackButton(this, e); // Invokes the delegates. 
		}
		/// <summary>
		///	Events hiden, Change backup next button.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnChangeNextButton(CyveTix.ChangeButtonEventArgs e)
		{
			if (ChangeNextButton != null) 
				ChangeNextButton(this, e); // Invokes the delegates. 
		}
		/// <summary>
		/// Invoke exit event to main ultility.
		/// </summary>
		protected void OnExit()
		{
			if (Exit != null) 
				Exit(this, System.EventArgs.Empty); // Invokes the delegates. 
		}

		/// <summary>
		/// Raises the wizardPage control changed event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnWizardPageControlChanged(WizardPageControlChangedEventArgs e)
		{
			if(WizardPageControlChanged != null)
				WizardPageControlChanged(this, e);
		}

		/// <summary>
		/// Raised after Next and after edit steps are opened, so the host can move focus to its
		/// Next button.
		/// </summary>
		protected virtual void OnNextButtonFocus()
		{
			if (NextButtonFocus != null) 
				NextButtonFocus(this, System.EventArgs.Empty); // Invokes the delegates. 
		}

		/// <summary>
		/// Raised at the end of Back, so the host can move focus to its Back button.
		/// </summary>
		protected virtual void OnBackButtonFocus()
		{
			if (BackButtonFocus != null) 
				BackButtonFocus(this, System.EventArgs.Empty); // Invokes the delegates. 
		}

		/// <summary>
		/// Raises the WizardPageChanged event.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnWizardPageChanged(WizardPageChangedEventArgs e)
		{
			if(WizardPageChanged != null)
				WizardPageChanged(this, e);
			
			// Updated after subscribers run, so handlers still see the previous page. The step
			// setter also passes its own page ids here, so _nextPage tracks both host and ActiveX
			// pages.
			_nextPage = e.NewPageId;
		}

		#region event handling

		#region LocalBackup 
		/// <summary>
		/// Handle LocalBackup DoShowSchedule event.
		/// </summary>
		private void LocalBackup_DoShowSchedule(object sender, AxLocalBackupLib._DAxLocalBackupEvents_DoShowScheduleEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_DoShowSchedule: pwcsFileName = {0}",e.pwcsFileName);
			
			// Parses the file name and default task name before branching, so every following step
			// sees the current mode and file.
			SetDefaultScheduledTaskName(e.pwcsFileName);

			// An edited file set keeps its existing schedule, so it is saved at once. The filter
			// and settings dialogs and Create mode go to the summary; otherwise the schedule page
			// follows.
			if(StepControlValue == StepControlEnum.EditFileSet)
				AxLocalBackup.SaveScheduledFileset();
			else if(StepControlValue == StepControlEnum.AddModifyFileExclusionFilters || StepControlValue == StepControlEnum.MiscBackupSettings)
				StepControlValue = StepControlEnum.Summary;
			else if (ucBackupTime.ShedulerEditMode == BackupTime.ShedulerMode.Create)
				StepControlValue = StepControlEnum.Summary;
			else
				StepControlValue = StepControlEnum.Schedule;
		}

		/// <summary>
		/// Handle LocalBackup BackupFinished event.
		/// </summary>
		private void LocalBackup_BackupFinished(object sender, AxLocalBackupLib._DAxLocalBackupEvents_BackupFinishedEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_BackupFinished : bClose = {0}, hResult = {1}, pwcsDescription = {2}", e.bClose, e.hResult, e.pwcsDescription);

			// Saving an edited file set re-creates the task under the edited task's name with its
			// first trigger. This needs _editScheduler set with at least one trigger.
			if (StepControlValue == StepControlEnum.EditFileSet)
			{
				DorbeVex.Integration.Scheduler.Task task =
					SOSLibrary.TaskSheduler.TaskService.SaveTaskLocalBackup(
						SOSLibrary.TaskSheduler.TaskTimeBase.CreateTaskTime(_editScheduler.Triggers[0]),
						_editScheduler.Name,
						AxLocalBackup.BackupRunner,
						_pwcsBackupMode,
						_pwcsFileName);

				if (task == null)
				{
					DorbeVex.UI.SOSMessageBox.Show(this, DorbeVex.Common.Resources.MB_UnableCreateSchedule,
						DorbeVex.Common.Resources.MB_Error, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				}
				
				// Reached whether or not the save succeeded.
				if(_loadEditWizardStepFromExternalCode)
					OnExit();
				else
					StepControlValue = StepControlEnum.ManageSchedule;
				return;
			}
			
			// The runner path is the executable for both the scheduled task and an immediate run.
			string scriptName = AxLocalBackup.BackupRunner;
			
			DorbeVex.Integration.Scheduler.Task scheduledTask = null;
			
			// A schedule is created only when it is not disabled. scheduledTask stays null when the
			// schedule is disabled or the save fails.
			if (ucBackupTime.DisableSchedule == false)
			{
				scheduledTask =	SOSLibrary.TaskSheduler.TaskService.SaveTaskLocalBackup(
					ucBackupTime.GetTaskTime(),
					ucBackupTime.ScheduleName,
					scriptName,
					_pwcsBackupMode,
					_pwcsFileName);


				if (scheduledTask == null)
				{
					DorbeVex.UI.SOSMessageBox.Show(this, DorbeVex.Common.Resources.MB_UnableCreateSchedule,
						DorbeVex.Common.Resources.MB_Error, MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				}
			}

			// Run-now uses the new task when one was saved. Otherwise, because the schedule is
			// disabled or the save failed, the runner is started directly with the same kind of
			// parameters.
			if (ucLocalWizardSummary.RunBackupNow)
			{
				if (scheduledTask != null)
				{
					scheduledTask.Run();
				}
				else
				{
					string parameters;

					// A disabled schedule has no name, so the literal ":empty:" is passed as the
					// schedule name instead of ScheduleName.
					if (ucBackupTime.DisableSchedule)
						parameters = SOSLibrary.TaskSheduler.TaskService.GetParametersForLocalBackup( ":empty:" , _pwcsBackupMode, _pwcsFileName);
					else
						parameters = SOSLibrary.TaskSheduler.TaskService.GetParametersForLocalBackup(ucBackupTime.ScheduleName,_pwcsBackupMode, _pwcsFileName);

					System.Diagnostics.Process process = new System.Diagnostics.Process();
					process.StartInfo.FileName = scriptName;
					process.StartInfo.Arguments = parameters;
					process.Start();
				}
			}

			// Only the summary and ActiveX steps move on. The result type was chosen by the
			// Summary step setter from StartValue.
			if(StepControlValue == StepControlEnum.Summary || StepControlValue == StepControlEnum.LocalBackup)
			{
				switch(ucLocalWizardSummary.GetResultType)
				{
					case LocalWizardSummary.ResultType.CloseApplication:
						OnExit();
						break;
					case LocalWizardSummary.ResultType.GoToHomePage:
						OnExit();
						break;
					case LocalWizardSummary.ResultType.GoToManageShedule:
						StepControlValue = StepControlEnum.ManageSchedule;
						break;
					default:
						// Any other result type throws, after the task may already have been saved
						// and run.
						throw new System.NotSupportedException();
				}
			}
		}

		/// <summary>
		/// Handle LocalBackup BackupStarted event.
		/// </summary>
		private void LocalBackup_BackupStarted(object sender, AxLocalBackupLib._DAxLocalBackupEvents_BackupStartedEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_BackupStarted : pwcsFileName = {0}", e.pwcsFileName);
		}
		
		/// <summary>
		/// Handle LocalBackup RestoreStarted event.
		/// </summary>
		private void LocalBackup_RestoreStarted(object sender, AxLocalBackupLib._DAxLocalBackupEvents_RestoreStartedEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_RestoreStarted : pwcsFileName = {0}", e.pwcsFileName);
		}

		/// <summary>
		/// Handle LocalBackup RestoreFinished event.
		/// </summary>
		private void LocalBackup_RestoreFinished(object sender, AxLocalBackupLib._DAxLocalBackupEvents_RestoreFinishedEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_RestoreFinished : bClose = {0}, hResult = {1}, pwcsDescription = {2}", e.bClose, e.hResult, e.pwcsDescription);
			// Exit is raised only when the control asks to close; otherwise the restore UI stays.
			if(e.bClose)
				OnExit();
		}

		/// <summary>
		/// Handle LocalBackup OnCancel event.
		/// </summary>
		private void LocalBackup_OnCancel(object sender, System.EventArgs e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_OnCancel");
		}

		/// <summary>
		/// Handle LocalBackup ConfirmDialog event.
		/// </summary>
		private void LocalBackup_ConfirmDialog(object sender, AxLocalBackupLib._DAxLocalBackupEvents_ConfirmDialogEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_ConfirmDialog: lpResult = {0}, lType = {1}, pwcsFileName = {2}",e.lpResult, e.lType, e.pwcsFileName);
			// The ActiveX button-set code is cast to MessageBoxButtons, and the chosen
			// DialogResult is returned as its integer value in lpResult.
			e.lpResult = (int) DorbeVex.UI.SOSMessageBox.Show(this, String.Format(DorbeVex.Common.Resources.MB_LocalBackupContainer_RunBackup, e.pwcsFileName), 
				(MessageBoxButtons) e.lType, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Handle LocalBackup WizardPageControlChanged event.
		/// </summary>
		private void LocalBackup_WizardPageControlChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardPageControlChangedEvent e)
		{
			DorbeVex.Common.SysLog.Info("CLocalBackup_WizardPageControlChanged: ctrl = {0}",e.ctrl);

			// Wrapped into this control's own event args and raised to the host, which also
			// records the page in _nextPage.
			OnWizardPageControlChanged(new WizardPageControlChangedEventArgs(e));
		}
		#endregion

		#region ucScheduleTime
		/// <summary>
		/// Handle ucBackupTime ChangeButton event.
		/// </summary>
		private void ucBackupTime_ChangeButton(object sender, CyveTix.ChangeButtonEventArgs e)
		{
			// Button changes from the schedule editor always target the host's Next button.
			OnChangeNextButton(e);
		}
		
		#endregion

		#region EditBackupSchedule
		
		/// <summary>
		/// Show the schedule of the specified task for editing.
		/// </summary>
		private void EditLocalBackupSchedule(DorbeVex.Integration.Scheduler.Task task)
		{
			_editScheduler = task;
			// The task is loaded before the mode and step change, so the setter shows the editor
			// already filled and labels Next as Finish. The list button path catches
			// NotSupportedException from this method; LoadEditSchedule does not.
			ucBackupTime.LoadScheduler(task);
			ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Edit;
			StepControlValue = StepControlEnum.EditSchedule;
			OnNextButtonFocus();
		}

		/// <summary>
		/// Show the file set of the specified backup file for editing.
		/// </summary>
		private void EditLocalBackupFileSet(string fileName)
		{
			// A nonzero return is treated as success; on zero the step and buttons stay unchanged.
			if(AxLocalBackup.CreateBackupFromTemplate(fileName) != 0)
			{
				StepControlValue = StepControlEnum.EditFileSet;
				// Simulates a button-state event for index 2 after the setter set Finish, so the
				// host gets the ActiveX Next button's own caption and enabled state last.
				LocalBackup_WizardButtonStateChanged(null, new  AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEvent(2));
				OnNextButtonFocus();
			}
		}
		

		#endregion

		#region ucScheduleSet

		/// <summary>
		/// Handle ucScheduleSet PressButton event.
		/// </summary>
		private void ucScheduleSet_PressButton(object sender, ScheduleSet.ButtonEventArgs args)
		{
			// Presses are ignored unless the schedule list is the current step.
			if(StepControlValue != StepControlEnum.ManageSchedule)
				return;

			switch(args.TypeExit)
			{
				case ScheduleSet.TypeButton.EditSchedule:
					try
					{
						EditLocalBackupSchedule(args.Schedule);
					}
					catch(NotSupportedException)
					{
						DorbeVex.UI.SOSMessageBox.Show(this, DorbeVex.Common.Resources.MB_SchedulerNotSupported, 
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					break;
				case ScheduleSet.TypeButton.EditFileSet:
					_editScheduler = args.Schedule;
					// The file to edit comes from the task's parameter string, not from the list
					// itself.
					SetDefaultScheduledTaskName(_editScheduler.Parameters);

					// A busy backup file blocks editing, and the step stays on the list.
					if(LocalBackupService.IsFileBusy(_pwcsFileName))
					{
						DorbeVex.UI.SOSMessageBox.Show(this, DorbeVex.Common.Resources.MB_LocalBackupContainer_FileBusy, 
							DorbeVex.Common.Resources.MB_LocalBackupContainer_LocalBackup, MessageBoxButtons.OK,  MessageBoxIcon.Warning);
						return;
					}
						
					EditLocalBackupFileSet(_pwcsFileName);
					break;
				case ScheduleSet.TypeButton.New:
					// Create mode sends Next from the schedule page on to the file set pages. Both
					// names are cleared, so the setter leaves the schedule name empty for the user
					// to fill.
					ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Create;
					ucBackupTime.ScheduleName = string.Empty;
					_defaultScheduledTaskName = string.Empty;
					StepControlValue = StepControlEnum.Schedule;
					OnNextButtonFocus();
					break;
			}
		}

		/// <summary>
		/// Handle LocalBackup DoShowManageSchedule event.
		/// </summary>
		private void LocalBackup_DoShowManageSchedule(object sender, System.EventArgs e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_DoShowManageSchedule");
			StepControlValue = StepControlEnum.ManageSchedule;
		}

		/// <summary>
		/// Set default scheduled taak name.
		/// </summary>
		/// <param name="pwcsFileName"></param>
		private void SetDefaultScheduledTaskName(string pwcsFileName)
		{
			// Also fills _pwcsBackupMode and _pwcsFileName as a side effect.
			ParseSchedulerArguments(pwcsFileName, out _pwcsBackupMode, out _pwcsFileName);

			// An empty _pwcsFileName, as returned after a parse failure, makes the FileInfo
			// constructor throw ArgumentException.
			FileInfo fileInfo = new FileInfo(_pwcsFileName);
			
			// The default task name is the file name without its extension: for x\daily.bak, Name
			// is daily.bak, Extension is .bak, and the result is daily. A name with no extension
			// is used whole.
			if(fileInfo.Extension == string.Empty)
				_defaultScheduledTaskName = fileInfo.Name;
			else
				_defaultScheduledTaskName = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
		}

		#endregion

		#region LocalBackupControler Common Function

		/// <summary>
		/// Set caption string, enable, visibled properties for back, next and close button.
		/// </summary>
		/// <param name="uPos"></param>
		private void SetButtonProperties(uint uPos)
		{	
			// The ActiveX control returns its current buttons as an object array indexed 0 Cancel,
			// 1 Back, 2 Next. A missing array or slot raises no event.
			object[] objBtnArr = (object[])AxLocalBackup.CurrentWizardButtons;
			if(objBtnArr == null) return;
			object oBtn = objBtnArr[(int)uPos];
			if(oBtn==null) return;
			bool bVisibled = true;
			bool bEnabled = true;

			// Restore mode reads Visible from the button object by late-bound reflection. In
			// backup mode, Back is hidden on the first page when the flow started from the wizard;
			// otherwise it is visible.
			if(!_isBackupMode)
				bVisibled = (bool)oBtn.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, oBtn, null);
			else if (uPos == 1 && _nextPage == WizardPages.BackupTypePage && StartValue == StartEnum.FromWizard)
				bVisibled = false;

			CyveTix.ChangeButtonEventArgs e;
			if(uPos == 2)
			{
				// Only Next takes its enabled state and caption from the ActiveX button. Cancel
				// and Back are always reported enabled with a null caption.
				bEnabled = (bool)oBtn.GetType().InvokeMember("Enable", System.Reflection.BindingFlags.GetProperty, null, oBtn, null);
				string caption = (string)oBtn.GetType().InvokeMember("CaptionString", System.Reflection.BindingFlags.GetProperty, null, oBtn, null);
				// The known captions are replaced by resource strings; any other caption is passed
				// on unchanged.
				switch(caption)
				{
					case "Next >>":
						e = new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Next, bEnabled, bVisibled);
						break;
					case "Finish":
						e = new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Finish, bEnabled, bVisibled);
						break;
					case "Save":
						e = new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Save, bEnabled, bVisibled);
						break;
					case "Close":
						e = new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Close, bEnabled, bVisibled);
						break;
					default:
						e = new CyveTix.ChangeButtonEventArgs(caption, bEnabled, bVisibled);
						break;
				}
			}
			else
				e = new CyveTix.ChangeButtonEventArgs(null, bEnabled, bVisibled);

			// Other positions raise no event.
			switch(uPos)
			{
				case 0: // Cancel
					OnChangeCancelButton(e);
					break;
				case 1: // Back
					OnChangeBackButton(e);
					break;
				case 2: // Next
					OnChangeNextButton(e);
					break;
			}
		}

		/// <summary>
		/// State of WizardButton was changed.
		/// </summary>
		private void LocalBackup_WizardButtonStateChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_WizardButtonStateChanged : uPos = {0}", e.uPos);
			// Refreshes only the one button the ActiveX control reported.
			SetButtonProperties(e.uPos);
		}

		/// <summary>
		/// Handle LocalBackup WizardPageChanged event.
		/// </summary>
		private void LocalBackup_WizardPageChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardPageChangedEvent e)
		{
			DorbeVex.Common.SysLog.Info("LocalBackup_WizardPageChanged : oldPage = {0}, newPage = {1}", e.oldPage, e.newPage);

			// The page change is raised first, so _nextPage is current before the button rules
			// that read it run.
			OnWizardPageChanged(new WizardPageChangedEventArgs(e));

			// All three buttons are refreshed after a page change.
			for (uint i = 0; i < 3; i++)
				SetButtonProperties(i);
		}

		/// <summary>
		/// Click on control
		/// </summary>
		/// <param name="uPos"></param>
		private void ClickControlButton(uint uPos)
		{
			// The ActiveX button's Click method is invoked by late binding. A missing array or
			// slot does nothing.
			object[] objBtnArr = (object[])AxLocalBackup.CurrentWizardButtons;
			if(objBtnArr==null) return;
			object oBtn = objBtnArr[(int)uPos];
			if(oBtn==null) return;
			oBtn.GetType().InvokeMember("Click", System.Reflection.BindingFlags.InvokeMethod, null, oBtn, null);
		}

		#endregion

		#endregion

		private StartEnum StartValue 
		{
			get { return _startControl; }
			set { _startControl = value; }
		}

		/// <summary>
		/// Every assignment re-runs the side effects, even for the same value; for example, setting
		/// ManageSchedule again reloads the list.
		/// </summary>
		private StepControlEnum StepControlValue
		{
			get { return _stepControl; }
			set 
			{
				// Stored before the switch, so handlers of the events raised below already see the
				// new step.
				_stepControl = value;
				switch(_stepControl)
				{
					case StepControlEnum.LocalBackup:
					case StepControlEnum.EditFileSet:
					case StepControlEnum.AddModifyFileExclusionFilters:
					case StepControlEnum.MiscBackupSettings:
						// Each case sets all four panels, so only one of them is visible.
						ucBackupTime.Visible = false;
						AxLocalBackup.Show();
						ucScheduleSet.Visible = false;
						ucLocalWizardSummary.Visible = false;
						// The sub-dialogs save and the file set edit finishes, so Next is
						// relabelled. On the plain LocalBackup step the caption is left to the
						// ActiveX control.
						if(_stepControl == StepControlEnum.AddModifyFileExclusionFilters || _stepControl == StepControlEnum.MiscBackupSettings)
							OnChangeNextButton(new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Save, true, true));
						else if(_stepControl == StepControlEnum.EditFileSet)
							OnChangeNextButton(new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Finish, true, true));
						break;

					case StepControlEnum.Schedule:
					case StepControlEnum.EditSchedule:
						ucBackupTime.Visible = true;
						ucBackupTime.OnChangeButton();
						AxLocalBackup.Hide();
						ucScheduleSet.Visible = false;
						ucLocalWizardSummary.Visible = false;
						// Only the schedule page of a new backup fills in the default name, and
						// only when no name has been typed.
						if(_stepControl == StepControlEnum.Schedule && ucBackupTime.ScheduleName == string.Empty)
							ucBackupTime.ScheduleName = _defaultScheduledTaskName;

						// Editing an existing schedule finishes on Next; a new one goes on to
						// further steps.
						if(_stepControl == StepControlEnum.EditSchedule)
						{
							OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.EditScedulePage));
							OnChangeNextButton(new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Finish, true, true));
						}
						else
						{
							OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.BackupSchedulePage));
							OnChangeNextButton(new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Next, true, true));
						}
						break;
					case StepControlEnum.ManageSchedule:
						ucBackupTime.Visible = false;
						ucScheduleSet.LoadData();
						AxLocalBackup.Hide();
						ucScheduleSet.Visible = true;
						ucLocalWizardSummary.Visible = false;
						// On the list, Back is shown and Next is hidden and disabled.
						OnChangeBackButton(new CyveTix.ChangeButtonEventArgs(null, true, true));
						OnChangeNextButton(new CyveTix.ChangeButtonEventArgs(null, false, false));
						OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.BackupManageSchedules));
						// From here on, Back and the summary treat the flow as started from the
						// list.
						StartValue = StartEnum.FromManage;
						break;
					case StepControlEnum.Summary:
						ucBackupTime.Visible = false;
						AxLocalBackup.Hide();
						ucScheduleSet.Visible = false;

						// Set to the inverse of DisableSchedule before the summary data is loaded.
						ucLocalWizardSummary.AllowNotRunNow = !ucBackupTime.DisableSchedule;
						// The result type set here is read by LocalBackup_BackupFinished to decide
						// whether to exit or show the list.
						switch(StartValue)
						{
							case StartEnum.FromManage:
								ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToManageShedule;
								break;
							case StartEnum.FromWizard:
								ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToHomePage;
								break;
							default:
								throw new System.NotSupportedException();
						}

						// A disabled schedule passes null instead of a task time.
						ucLocalWizardSummary.LoadData(
							AxLocalBackup.GetFolderList(),
							AxLocalBackup.GetFilelist(),
							AxLocalBackup.GetIsIncremental(),
							AxLocalBackup.GetBackupName(),
							ucBackupTime.DisableSchedule ? null :ucBackupTime.GetTaskTime());

						ucLocalWizardSummary.Visible = true;

						OnChangeNextButton(new CyveTix.ChangeButtonEventArgs(DorbeVex.Common.Resources.Buttons_Finish, true, true));
						OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.SummaryPage));
						break;
				}
			}
		}

		/// <summary>
		/// Return code for summary window
		/// </summary>
		public LocalWizardSummary.ResultType GetResultType
		{
			// Exposes the summary's result type so the host can tell how the flow ended.
			get { return ucLocalWizardSummary.GetResultType; } 
		}

		/// <summary>
		/// Fore color, also applied to the child controls.
		/// </summary>
		public override Color ForeColor
		{
			get { return base.ForeColor;  }
			set 
			{
				// The new color is applied to this control and copied to each child panel.
				base.ForeColor = value;

				ucBackupTime.ForeColor = value;
				ucScheduleSet.ForeColor = value;
				ucAxAxLocalBackup.ForeColor = value;
				ucLocalWizardSummary.ForeColor = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container; the child controls are disposed by the base call.
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Also wires every ActiveX, schedule editor and list event handler, so they are hooked
		/// before the constructor's own code runs. The summary panel comes from a factory instead
		/// of a constructor call.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalBackupContainer));
			this.ucAxAxLocalBackup = new AxLocalBackupLib.AxAxLocalBackup();
			this.ucBackupTime = new BackupTime();
			this.ucScheduleSet = new ScheduleSet();
			this.ucLocalWizardSummary = CyveTix.LocalWizardFactory.Instance.CreateLocalWizardSummary();
			((System.ComponentModel.ISupportInitialize)(this.ucAxAxLocalBackup)).BeginInit();
			this.SuspendLayout();
			// 
			// ucAxAxLocalBackup
			// 
			this.ucAxAxLocalBackup.AccessibleDescription = resources.GetString("ucAxAxLocalBackup.AccessibleDescription");
			this.ucAxAxLocalBackup.AccessibleName = resources.GetString("ucAxAxLocalBackup.AccessibleName");
			this.ucAxAxLocalBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAxAxLocalBackup.Anchor")));
			this.ucAxAxLocalBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAxAxLocalBackup.BackgroundImage")));
			this.ucAxAxLocalBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAxAxLocalBackup.Dock")));
			this.ucAxAxLocalBackup.Enabled = ((bool)(resources.GetObject("ucAxAxLocalBackup.Enabled")));
			this.ucAxAxLocalBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAxAxLocalBackup.ImeMode")));
			this.ucAxAxLocalBackup.Location = ((System.Drawing.Point)(resources.GetObject("ucAxAxLocalBackup.Location")));
			this.ucAxAxLocalBackup.Name = "ucAxAxLocalBackup";
			this.ucAxAxLocalBackup.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ucAxAxLocalBackup.OcxState")));
			this.ucAxAxLocalBackup.RightToLeft = ((bool)(resources.GetObject("ucAxAxLocalBackup.RightToLeft")));
			this.ucAxAxLocalBackup.Size = ((System.Drawing.Size)(resources.GetObject("ucAxAxLocalBackup.Size")));
			this.ucAxAxLocalBackup.TabIndex = ((int)(resources.GetObject("ucAxAxLocalBackup.TabIndex")));
			this.ucAxAxLocalBackup.Text = resources.GetString("ucAxAxLocalBackup.Text");
			this.ucAxAxLocalBackup.Visible = ((bool)(resources.GetObject("ucAxAxLocalBackup.Visible")));
			this.ucAxAxLocalBackup.BackupFinished += new AxLocalBackupLib._DAxLocalBackupEvents_BackupFinishedEventHandler(this.LocalBackup_BackupFinished);
			this.ucAxAxLocalBackup.BackupStarted += new AxLocalBackupLib._DAxLocalBackupEvents_BackupStartedEventHandler(this.LocalBackup_BackupStarted);
			this.ucAxAxLocalBackup.RestoreStarted += new AxLocalBackupLib._DAxLocalBackupEvents_RestoreStartedEventHandler(this.LocalBackup_RestoreStarted);
			this.ucAxAxLocalBackup.RestoreFinished += new AxLocalBackupLib._DAxLocalBackupEvents_RestoreFinishedEventHandler(this.LocalBackup_RestoreFinished);
			this.ucAxAxLocalBackup.DoShowSchedule += new AxLocalBackupLib._DAxLocalBackupEvents_DoShowScheduleEventHandler(this.LocalBackup_DoShowSchedule);
			this.ucAxAxLocalBackup.DoShowManageSchedule += new System.EventHandler(this.LocalBackup_DoShowManageSchedule);
			this.ucAxAxLocalBackup.WizardPageControlChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardPageControlChangedEventHandler(this.LocalBackup_WizardPageControlChanged);
			this.ucAxAxLocalBackup.WizardPageChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardPageChangedEventHandler(this.LocalBackup_WizardPageChanged);
			this.ucAxAxLocalBackup.WizardButtonStateChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(this.LocalBackup_WizardButtonStateChanged);
			this.ucAxAxLocalBackup.ConfirmDialog += new AxLocalBackupLib._DAxLocalBackupEvents_ConfirmDialogEventHandler(this.LocalBackup_ConfirmDialog);
			this.ucAxAxLocalBackup.OnCancel += new System.EventHandler(this.LocalBackup_OnCancel);
			// 
			// ucBackupTime
			// 
			this.ucBackupTime.AccessibleDescription = resources.GetString("ucBackupTime.AccessibleDescription");
			this.ucBackupTime.AccessibleName = resources.GetString("ucBackupTime.AccessibleName");
			this.ucBackupTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucBackupTime.Anchor")));
			this.ucBackupTime.AutoScroll = ((bool)(resources.GetObject("ucBackupTime.AutoScroll")));
			this.ucBackupTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.AutoScrollMargin")));
			this.ucBackupTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.AutoScrollMinSize")));
			this.ucBackupTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucBackupTime.BackgroundImage")));
			this.ucBackupTime.DisableSchedule = false;
			this.ucBackupTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucBackupTime.Dock")));
			this.ucBackupTime.Enabled = ((bool)(resources.GetObject("ucBackupTime.Enabled")));
			this.ucBackupTime.Font = ((System.Drawing.Font)(resources.GetObject("ucBackupTime.Font")));
			this.ucBackupTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucBackupTime.ImeMode")));
			this.ucBackupTime.Location = ((System.Drawing.Point)(resources.GetObject("ucBackupTime.Location")));
			this.ucBackupTime.Name = "ucBackupTime";
			this.ucBackupTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucBackupTime.RightToLeft")));
			this.ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Create_AllowDisable;
			this.ucBackupTime.Size = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.Size")));
			this.ucBackupTime.TabIndex = ((int)(resources.GetObject("ucBackupTime.TabIndex")));
			this.ucBackupTime.Visible = ((bool)(resources.GetObject("ucBackupTime.Visible")));
			this.ucBackupTime.ChangeButton += new CyveTix.ChangeButtonEventHandler(this.ucBackupTime_ChangeButton);
			// 
			// ucScheduleSet
			// 
			this.ucScheduleSet.AccessibleDescription = resources.GetString("ucScheduleSet.AccessibleDescription");
			this.ucScheduleSet.AccessibleName = resources.GetString("ucScheduleSet.AccessibleName");
			this.ucScheduleSet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucScheduleSet.Anchor")));
			this.ucScheduleSet.AutoScroll = ((bool)(resources.GetObject("ucScheduleSet.AutoScroll")));
			this.ucScheduleSet.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.AutoScrollMargin")));
			this.ucScheduleSet.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.AutoScrollMinSize")));
			this.ucScheduleSet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.ucScheduleSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucScheduleSet.BackgroundImage")));
			this.ucScheduleSet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucScheduleSet.Dock")));
			this.ucScheduleSet.Enabled = ((bool)(resources.GetObject("ucScheduleSet.Enabled")));
			this.ucScheduleSet.Font = ((System.Drawing.Font)(resources.GetObject("ucScheduleSet.Font")));
			this.ucScheduleSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucScheduleSet.ImeMode")));
			this.ucScheduleSet.Location = ((System.Drawing.Point)(resources.GetObject("ucScheduleSet.Location")));
			this.ucScheduleSet.Name = "ucScheduleSet";
			this.ucScheduleSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucScheduleSet.RightToLeft")));
			this.ucScheduleSet.Size = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.Size")));
			this.ucScheduleSet.TabIndex = ((int)(resources.GetObject("ucScheduleSet.TabIndex")));
			this.ucScheduleSet.Visible = ((bool)(resources.GetObject("ucScheduleSet.Visible")));
			this.ucScheduleSet.PressButton += new ScheduleSet.ButtonEventHandler(this.ucScheduleSet_PressButton);
			// 
			// ucLocalWizardSummary
			// 
			this.ucLocalWizardSummary.AccessibleDescription = resources.GetString("ucLocalWizardSummary.AccessibleDescription");
			this.ucLocalWizardSummary.AccessibleName = resources.GetString("ucLocalWizardSummary.AccessibleName");
			this.ucLocalWizardSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucLocalWizardSummary.Anchor")));
			this.ucLocalWizardSummary.AutoScroll = ((bool)(resources.GetObject("ucLocalWizardSummary.AutoScroll")));
			this.ucLocalWizardSummary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.AutoScrollMargin")));
			this.ucLocalWizardSummary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.AutoScrollMinSize")));
			this.ucLocalWizardSummary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLocalWizardSummary.BackgroundImage")));
			this.ucLocalWizardSummary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucLocalWizardSummary.Dock")));
			this.ucLocalWizardSummary.Enabled = ((bool)(resources.GetObject("ucLocalWizardSummary.Enabled")));
			this.ucLocalWizardSummary.Font = ((System.Drawing.Font)(resources.GetObject("ucLocalWizardSummary.Font")));
			this.ucLocalWizardSummary.ForeColor = System.Drawing.Color.Black;
			this.ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToHomePage;
			this.ucLocalWizardSummary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucLocalWizardSummary.ImeMode")));
			this.ucLocalWizardSummary.Location = ((System.Drawing.Point)(resources.GetObject("ucLocalWizardSummary.Location")));
			this.ucLocalWizardSummary.Name = "ucLocalWizardSummary";
			this.ucLocalWizardSummary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucLocalWizardSummary.RightToLeft")));
			this.ucLocalWizardSummary.Size = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.Size")));
			this.ucLocalWizardSummary.TabIndex = ((int)(resources.GetObject("ucLocalWizardSummary.TabIndex")));
			this.ucLocalWizardSummary.Visible = ((bool)(resources.GetObject("ucLocalWizardSummary.Visible")));
			// 
			// LocalBackupContainer
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(255)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucLocalWizardSummary);
			this.Controls.Add(this.ucScheduleSet);
			this.Controls.Add(this.ucBackupTime);
			this.Controls.Add(this.ucAxAxLocalBackup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LocalBackupContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.ucAxAxLocalBackup)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
