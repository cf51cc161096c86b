/*
 * A wizard page where the user names a backup schedule and sets its time, and can optionally
 * switch scheduling off. The mode and the disable flag are shared state. The mode setter, the
 * DisableSchedule setter, the checkbox handler and LoadScheduler each update that state and then
 * call OnRunModeChenged, which enables or greys out the schedule group and raises ChangeButton
 * with the Next or Save caption and its enabled state. AllowNext runs last: it checks validation
 * and, for a new or renamed schedule, asks before replacing a task that already has that name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SOSLibrary.TaskSheduler;
using DorbeVex.Common;
using DorbeVex.UI;
using DorbeVex.Integration.Scheduler;
using DorbeVex.UI.ValidatorControls;
using DorbeVex.UI.ValidatorControls.ConcreteConditions;

namespace LocalBackup
{
	internal class BackupTime : CyveTix.BaseWizardStep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Private fields
		/// <summary>
		/// Backing delegate for ChangeButton; it stays null until a handler subscribes.
		/// </summary>
		private CyveTix.ChangeButtonEventHandler OnChangeButtonEvent;
        /// <summary>
        /// Holds the name last assigned through ScheduleName; typing in the box leaves it
        /// unchanged, so it differs from ScheduleName once the user edits the name.
        /// </summary>
        private string _firstStringName = string.Empty;

		private bool _disableSchedule;

		/// <summary>
		/// Before any assignment this holds the enum's first member, Create_AllowDisable, but the
		/// setter has not run, so checkbox visibility and the group caption still come from the
		/// designer.
		/// </summary>
		private ShedulerMode _shedulerEditMode;
		#endregion
		
		#region Controls
		/// <summary>
		/// Attached to txtScheduleName as its input condition in InitializeComponent.
		/// </summary>
		SchedulerNameInputCondition condSchedulerNameInput;
		/// <summary>
		/// Attached to txtScheduleName as its validating condition in InitializeComponent.
		/// </summary>
		SchedulerNameValidateCondition condSchedulerNameValidate;

		/// <summary>
		/// Its container is this page, and AllowNext queries it before anything else.
		/// </summary>
		private ValidationSummary ucValidationSummary;
		private SOSLibrary.TaskSheduler.BaseSheduleEdit ucSheduleEditTime;
		private ValidatedTextBox txtScheduleName;
		private System.Windows.Forms.Label lblSheduleName;
		private System.Windows.Forms.GroupBox grpSchedule;

		private System.Windows.Forms.PictureBox pcbBackground;
		#endregion
		private System.Windows.Forms.CheckBox chkScheduled;

		public event CyveTix.ChangeButtonEventHandler ChangeButton
		{
			// Synchronized locks on the instance, so concurrent subscribe and unsubscribe calls do
			// not lose updates to the delegate field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { this.OnChangeButtonEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { this.OnChangeButtonEvent -= value; }
		}

		#region Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ScheduleName
        {
            // Reads the live text, so it reflects edits made after the last assignment.
            get { return txtScheduleName.Text; }
            // The value set here is kept as the original name; AllowNext compares against it to
            // skip the replace prompt when editing.
            set { _firstStringName = value; txtScheduleName.Text = value; }
        }

		[Browsable(false)]
		public bool DisableSchedule
		{
			get
			{
				// Disabling is reported only in Create_AllowDisable mode, so a leftover true flag
				// from an earlier mode never leaks out.
				if (_shedulerEditMode != ShedulerMode.Create_AllowDisable)
					return false;

				return _disableSchedule;
			}
			set
			{
				this._disableSchedule = value;

				//Если режим доопределен
				if (_shedulerEditMode != ShedulerMode.Create_AllowDisable)
				{
					//Игнорируем подравку false
					if (!_disableSchedule)
					{
						// Assigning false outside Create_AllowDisable changes nothing visible and
						// leaves the mode as it was; only true switches the mode.
						return;
					}
					//Доболняем mode
					ShedulerEditMode = ShedulerMode.Create_AllowDisable;
				}
				
				//При статусе disable не логичен false
				chkScheduled.Checked = !_disableSchedule;
				// Setting Checked raises CheckedChanged only when the value actually changes, so
				// this call keeps the group box and Next button in step either way.
				OnRunModeChenged();
			}
		}

		/// <summary>
		/// A later Create or Edit assignment clears a disable flag set earlier, so set the mode
		/// first and DisableSchedule after it.
		/// </summary>
		public ShedulerMode ShedulerEditMode
		{
			get { return _shedulerEditMode; }
			set
			{
				//Отображение всегда сбрасывается
				this._shedulerEditMode = value;
				// Every mode assignment redraws the page; Create and Edit also clear the disable
				// flag, since those modes never offer the checkbox.
				switch (_shedulerEditMode)
				{
					// Neither the flag nor the group caption is touched here, so both keep
					// whatever value they had before.
					case ShedulerMode.Create_AllowDisable:
						chkScheduled.Visible = true;
						break;

					case ShedulerMode.Create:
						this._disableSchedule = false;
						chkScheduled.Visible = false;
						grpSchedule.Text = Resources.CreateSchedule;
						break;

					case ShedulerMode.Edit:
						this._disableSchedule = false;
						chkScheduled.Visible = false;
						grpSchedule.Text = Resources.EditSchedule;
						break;

					// Any enum value outside the three members throws before the page is
					// refreshed.
					default: throw new NotSupportedException();
				}
				OnRunModeChenged();
			}
		}
		#endregion
		#region Color members

		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;

				ucSheduleEditTime.ForeColor = value;

				txtScheduleName.ForeColor = value;

				lblSheduleName.ForeColor = value;

				this.chkScheduled.ForeColor = value;
			}
		}
		#endregion

		public BackupTime()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Replaces the designer image with a new bitmap built from the application setting.
			pcbBackground.Image = new Bitmap(AppSettings.LocalBackupBackgroundImage);
		}
		#region Public members
		//Вернуть всю информацию введенную сьдесь
		public SOSLibrary.TaskSheduler.TaskTimeBase GetTaskTime()
		{
			// Returns whatever the editor holds; the disable flag has no effect on it.
			return ucSheduleEditTime.Value;
		}
		public void LoadScheduler(DorbeVex.Integration.Scheduler.Task sosScheduler)
		{
			// Going through the property records the loaded name as the original, so in Edit mode
			// an unchanged name passes AllowNext without the existence check. The text change also
			// raises the button refresh.
			this.ScheduleName = sosScheduler.Name;

			// Only the first trigger is loaded; a task with no triggers makes this index throw.
			Trigger lTrigger = sosScheduler.Triggers[0];
			
			SOSLibrary.TaskSheduler.TaskTimeBase lObjTaskTimeBase =
				SOSLibrary.TaskSheduler.TaskTimeBase.CreateTaskTime(lTrigger);
			
			this.ucSheduleEditTime.Value = lObjTaskTimeBase;
			// Assigning the editor's value does not pass through this page's handlers, so the
			// group box and button state are refreshed here.
			OnRunModeChenged();
		}

		public virtual void SetTransparent()
		{
			SetStyle(ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.UserPaint |
				ControlStyles.DoubleBuffer |
				ControlStyles.SupportsTransparentBackColor, true);
			// Fully transparent back color, which needs SupportsTransparentBackColor set just
			// above.
			this.BackColor = Color.FromArgb(0, 0, 0, 0);

			// The child editor is switched as well, so the background shows through it too.
			this.ucSheduleEditTime.SetTransparent();
		}
		#endregion
		#region Protected members

		/// <summary>
		/// Example: checkbox ticked, mode Edit and name "Nightly" give Save, enabled; the same with
		/// an empty name gives Save, disabled; checkbox cleared gives Next, enabled, whatever the
		/// name. The third argument is always true.
		/// </summary>
		public virtual void OnChangeButton()
		{
			// Nothing is computed while no handler is attached, so button updates made before the
			// wizard subscribes are lost until the next change.
			if (this.OnChangeButtonEvent != null)
			{
				string lButNext;
				bool lButNextEnabled;
				if (this.chkScheduled.Checked)
				{
					// With scheduling on, Next needs a non-empty name; with it off, the name is
					// not required and Next is always enabled.
					lButNextEnabled = ScheduleName.Length > 0;
					// Edit mode labels the button Save instead of Next.
					if (_shedulerEditMode == ShedulerMode.Edit)
					{
						lButNext = Resources.Buttons_Save;
					}
					else
					{
						lButNext = Resources.Buttons_Next;
					}
				}
				else
				{
					lButNextEnabled = true;
					lButNext = Resources.Buttons_Next;
				}

				CyveTix.ChangeButtonEventArgs lNewArgs =
					new CyveTix.ChangeButtonEventArgs(lButNext, lButNextEnabled, true);

				this.OnChangeButtonEvent(this, lNewArgs);
			}
		}

		public override bool AllowNext()
		{
			// A failed validation returns false at once, before any name lookup or prompt.
			if (!ucValidationSummary.IsValid())
				return false;

			//При редактировании, оставили старое имя
			if (_shedulerEditMode == ShedulerMode.Edit && ScheduleName == _firstStringName)
				return true;

			//При любом другом раскладе, проверяем существование
			
			if (TaskService.ExistLocalBackupTasksName(ScheduleName))
			{
				// The existence check does not look at the disable flag. OK lets the wizard go on;
				// Cancel or closing the box keeps the user on this page.
				DialogResult lMessageResult =
					SOSMessageBox.Show(ParentForm, string.Format(Resources.MB_EditTask_Replace, ScheduleName),
										Resources.MB_EditTask_TaskExists, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (lMessageResult != DialogResult.OK)
					return false;
			}
			return true;
		}

		#endregion

		#region Events
		private void txtScheduleName_TextChanged(object sender, EventArgs e)
		{
			// Every edit to the name re-evaluates the Next button.
			OnScheduleNameChenged();
		}
		
		protected virtual void OnScheduleNameChenged()
		{
			OnChangeButton();
		}

		protected virtual void OnRunModeChenged()
		{
			// The group box follows the stored flag, not the checkbox directly, so callers must
			// update the flag before calling this.
			this.grpSchedule.Enabled = !this._disableSchedule;
			this.OnChangeButton();
		}
		#endregion

		/// <summary>
		/// Raised both by user clicks and by the DisableSchedule setter assigning Checked; in the
		/// latter case it recomputes the same flag value.
		/// </summary>
		private void chkScheduled_CheckedChanged(object sender, EventArgs e)
		{
			// Only Create_AllowDisable mode, which shows the checkbox, can disable scheduling; in
			// Create and Edit modes the box is hidden, so the flag stays false whatever its checked state.
			_disableSchedule = _shedulerEditMode == ShedulerMode.Create_AllowDisable && !chkScheduled.Checked;
			OnRunModeChenged();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and this branch is
			// skipped.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BackupTime));
			this.grpSchedule = new System.Windows.Forms.GroupBox();
			this.ucSheduleEditTime = SOSLibrary.TaskSheduler.ScheduleFactory.Instance.CreateSheduleEdit();
			this.txtScheduleName = new ValidatedTextBox();
			this.condSchedulerNameInput = new SchedulerNameInputCondition();
			this.condSchedulerNameValidate = new SchedulerNameValidateCondition();
			this.lblSheduleName = new System.Windows.Forms.Label();
			this.pcbBackground = new System.Windows.Forms.PictureBox();
			this.chkScheduled = new System.Windows.Forms.CheckBox();
			this.ucValidationSummary = new DorbeVex.UI.ValidatorControls.ValidationSummary();
			this.grpSchedule.SuspendLayout();
			this.pcbBackground.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSchedule
			// 
			this.grpSchedule.AccessibleDescription = resources.GetString("grpSchedule.AccessibleDescription");
			this.grpSchedule.AccessibleName = resources.GetString("grpSchedule.AccessibleName");
			this.grpSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpSchedule.Anchor")));
			this.grpSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpSchedule.BackgroundImage")));
			this.grpSchedule.Controls.Add(this.ucSheduleEditTime);
			this.grpSchedule.Controls.Add(this.txtScheduleName);
			this.grpSchedule.Controls.Add(this.lblSheduleName);
			this.grpSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpSchedule.Dock")));
			this.grpSchedule.Enabled = ((bool)(resources.GetObject("grpSchedule.Enabled")));
			this.grpSchedule.Font = ((System.Drawing.Font)(resources.GetObject("grpSchedule.Font")));
			this.grpSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpSchedule.ImeMode")));
			this.grpSchedule.Location = ((System.Drawing.Point)(resources.GetObject("grpSchedule.Location")));
			this.grpSchedule.Name = "grpSchedule";
			this.grpSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpSchedule.RightToLeft")));
			this.grpSchedule.Size = ((System.Drawing.Size)(resources.GetObject("grpSchedule.Size")));
			this.grpSchedule.TabIndex = ((int)(resources.GetObject("grpSchedule.TabIndex")));
			this.grpSchedule.TabStop = false;
			this.grpSchedule.Text = resources.GetString("grpSchedule.Text");
			this.grpSchedule.Visible = ((bool)(resources.GetObject("grpSchedule.Visible")));
			// 
			// ucSheduleEditTime
			// 
			this.ucSheduleEditTime.AccessibleDescription = resources.GetString("ucSheduleEditTime.AccessibleDescription");
			this.ucSheduleEditTime.AccessibleName = resources.GetString("ucSheduleEditTime.AccessibleName");
			this.ucSheduleEditTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSheduleEditTime.Anchor")));
			this.ucSheduleEditTime.AutoScroll = ((bool)(resources.GetObject("ucSheduleEditTime.AutoScroll")));
			this.ucSheduleEditTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSheduleEditTime.AutoScrollMargin")));
			this.ucSheduleEditTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSheduleEditTime.AutoScrollMinSize")));
			this.ucSheduleEditTime.BackColor = System.Drawing.SystemColors.Control;
			this.ucSheduleEditTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSheduleEditTime.BackgroundImage")));
			this.ucSheduleEditTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSheduleEditTime.Dock")));
			this.ucSheduleEditTime.Enabled = ((bool)(resources.GetObject("ucSheduleEditTime.Enabled")));
			this.ucSheduleEditTime.Font = ((System.Drawing.Font)(resources.GetObject("ucSheduleEditTime.Font")));
			this.ucSheduleEditTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSheduleEditTime.ImeMode")));
			this.ucSheduleEditTime.Location = ((System.Drawing.Point)(resources.GetObject("ucSheduleEditTime.Location")));
			this.ucSheduleEditTime.Name = "ucSheduleEditTime";
			this.ucSheduleEditTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSheduleEditTime.RightToLeft")));
			this.ucSheduleEditTime.Size = ((System.Drawing.Size)(resources.GetObject("ucSheduleEditTime.Size")));
			this.ucSheduleEditTime.TabIndex = ((int)(resources.GetObject("ucSheduleEditTime.TabIndex")));
			this.ucSheduleEditTime.Visible = ((bool)(resources.GetObject("ucSheduleEditTime.Visible")));
			// 
			// txtScheduleName
			// 
			this.txtScheduleName.AccessibleDescription = resources.GetString("txtScheduleName.AccessibleDescription");
			this.txtScheduleName.AccessibleName = resources.GetString("txtScheduleName.AccessibleName");
			this.txtScheduleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtScheduleName.Anchor")));
			this.txtScheduleName.AutoScroll = ((bool)(resources.GetObject("txtScheduleName.AutoScroll")));
			this.txtScheduleName.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtScheduleName.AutoScrollMargin")));
			this.txtScheduleName.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtScheduleName.AutoScrollMinSize")));
			this.txtScheduleName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtScheduleName.BackgroundImage")));
			this.txtScheduleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtScheduleName.Dock")));
			this.txtScheduleName.Enabled = ((bool)(resources.GetObject("txtScheduleName.Enabled")));
			this.txtScheduleName.Font = ((System.Drawing.Font)(resources.GetObject("txtScheduleName.Font")));
			this.txtScheduleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtScheduleName.ImeMode")));
			this.txtScheduleName.InputCondition = this.condSchedulerNameInput;
			this.txtScheduleName.Location = ((System.Drawing.Point)(resources.GetObject("txtScheduleName.Location")));
			this.txtScheduleName.Name = "txtScheduleName";
			this.txtScheduleName.PasswordChar = '\0';
			this.txtScheduleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtScheduleName.RightToLeft")));
			this.txtScheduleName.Size = ((System.Drawing.Size)(resources.GetObject("txtScheduleName.Size")));
			this.txtScheduleName.TabIndex = ((int)(resources.GetObject("txtScheduleName.TabIndex")));
			this.txtScheduleName.ValidatingCondition = this.condSchedulerNameValidate;
			this.txtScheduleName.ValidatingName = resources.GetString("txtScheduleName.ValidatingName");
			this.txtScheduleName.Visible = ((bool)(resources.GetObject("txtScheduleName.Visible")));
			this.txtScheduleName.TextChanged += new System.EventHandler(this.txtScheduleName_TextChanged);
			// 
			// condSchedulerNameInput
			// 
			this.condSchedulerNameInput.CustomError = resources.GetString("condSchedulerNameInput.CustomError");
			// 
			// condSchedulerNameValidate
			// 
			this.condSchedulerNameValidate.CustomError = resources.GetString("condSchedulerNameValidate.CustomError");
			// 
			// lblSheduleName
			// 
			this.lblSheduleName.AccessibleDescription = resources.GetString("lblSheduleName.AccessibleDescription");
			this.lblSheduleName.AccessibleName = resources.GetString("lblSheduleName.AccessibleName");
			this.lblSheduleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSheduleName.Anchor")));
			this.lblSheduleName.AutoSize = ((bool)(resources.GetObject("lblSheduleName.AutoSize")));
			this.lblSheduleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSheduleName.Dock")));
			this.lblSheduleName.Enabled = ((bool)(resources.GetObject("lblSheduleName.Enabled")));
			this.lblSheduleName.Font = ((System.Drawing.Font)(resources.GetObject("lblSheduleName.Font")));
			this.lblSheduleName.Image = ((System.Drawing.Image)(resources.GetObject("lblSheduleName.Image")));
			this.lblSheduleName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheduleName.ImageAlign")));
			this.lblSheduleName.ImageIndex = ((int)(resources.GetObject("lblSheduleName.ImageIndex")));
			this.lblSheduleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSheduleName.ImeMode")));
			this.lblSheduleName.Location = ((System.Drawing.Point)(resources.GetObject("lblSheduleName.Location")));
			this.lblSheduleName.Name = "lblSheduleName";
			this.lblSheduleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSheduleName.RightToLeft")));
			this.lblSheduleName.Size = ((System.Drawing.Size)(resources.GetObject("lblSheduleName.Size")));
			this.lblSheduleName.TabIndex = ((int)(resources.GetObject("lblSheduleName.TabIndex")));
			this.lblSheduleName.Text = resources.GetString("lblSheduleName.Text");
			this.lblSheduleName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheduleName.TextAlign")));
			this.lblSheduleName.Visible = ((bool)(resources.GetObject("lblSheduleName.Visible")));
			// 
			// pcbBackground
			// 
			this.pcbBackground.AccessibleDescription = resources.GetString("pcbBackground.AccessibleDescription");
			this.pcbBackground.AccessibleName = resources.GetString("pcbBackground.AccessibleName");
			this.pcbBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbBackground.Anchor")));
			this.pcbBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbBackground.BackgroundImage")));
			this.pcbBackground.Controls.Add(this.chkScheduled);
			this.pcbBackground.Controls.Add(this.grpSchedule);
			this.pcbBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbBackground.Dock")));
			this.pcbBackground.Enabled = ((bool)(resources.GetObject("pcbBackground.Enabled")));
			this.pcbBackground.Font = ((System.Drawing.Font)(resources.GetObject("pcbBackground.Font")));
			this.pcbBackground.Image = ((System.Drawing.Image)(resources.GetObject("pcbBackground.Image")));
			this.pcbBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbBackground.ImeMode")));
			this.pcbBackground.Location = ((System.Drawing.Point)(resources.GetObject("pcbBackground.Location")));
			this.pcbBackground.Name = "pcbBackground";
			this.pcbBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbBackground.RightToLeft")));
			this.pcbBackground.Size = ((System.Drawing.Size)(resources.GetObject("pcbBackground.Size")));
			this.pcbBackground.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbBackground.SizeMode")));
			this.pcbBackground.TabIndex = ((int)(resources.GetObject("pcbBackground.TabIndex")));
			this.pcbBackground.TabStop = false;
			this.pcbBackground.Text = resources.GetString("pcbBackground.Text");
			this.pcbBackground.Visible = ((bool)(resources.GetObject("pcbBackground.Visible")));
			// 
			// chkScheduled
			// 
			this.chkScheduled.AccessibleDescription = resources.GetString("chkScheduled.AccessibleDescription");
			this.chkScheduled.AccessibleName = resources.GetString("chkScheduled.AccessibleName");
			this.chkScheduled.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkScheduled.Anchor")));
			this.chkScheduled.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkScheduled.Appearance")));
			this.chkScheduled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkScheduled.BackgroundImage")));
			this.chkScheduled.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkScheduled.CheckAlign")));
			this.chkScheduled.Checked = true;
			this.chkScheduled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkScheduled.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkScheduled.Dock")));
			this.chkScheduled.Enabled = ((bool)(resources.GetObject("chkScheduled.Enabled")));
			this.chkScheduled.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkScheduled.FlatStyle")));
			this.chkScheduled.Font = ((System.Drawing.Font)(resources.GetObject("chkScheduled.Font")));
			this.chkScheduled.Image = ((System.Drawing.Image)(resources.GetObject("chkScheduled.Image")));
			this.chkScheduled.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkScheduled.ImageAlign")));
			this.chkScheduled.ImageIndex = ((int)(resources.GetObject("chkScheduled.ImageIndex")));
			this.chkScheduled.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkScheduled.ImeMode")));
			this.chkScheduled.Location = ((System.Drawing.Point)(resources.GetObject("chkScheduled.Location")));
			this.chkScheduled.Name = "chkScheduled";
			this.chkScheduled.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkScheduled.RightToLeft")));
			this.chkScheduled.Size = ((System.Drawing.Size)(resources.GetObject("chkScheduled.Size")));
			this.chkScheduled.TabIndex = ((int)(resources.GetObject("chkScheduled.TabIndex")));
			this.chkScheduled.Text = resources.GetString("chkScheduled.Text");
			this.chkScheduled.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkScheduled.TextAlign")));
			this.chkScheduled.Visible = ((bool)(resources.GetObject("chkScheduled.Visible")));
			this.chkScheduled.CheckedChanged += new System.EventHandler(this.chkScheduled_CheckedChanged);
			// 
			// ucValidationSummary
			// 
			this.ucValidationSummary.ContainerControl = this;
			// 
			// BackupTime
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pcbBackground);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BackupTime";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.grpSchedule.ResumeLayout(false);
			this.pcbBackground.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Declaration
		

		/// <summary>
		/// Chooses the page variant; it is applied through ShedulerEditMode, which throws for
		/// values outside these three.
		/// </summary>
		public enum ShedulerMode
		{
			/// <summary>
			/// The only mode that shows the checkbox and lets the flag be true.
			/// </summary>
			Create_AllowDisable,
			/// <summary>
			/// Hides the checkbox and uses the create caption.
			/// </summary>
			Create,
			/// <summary>
			/// Hides the checkbox, uses the edit caption and labels the button Save.
			/// </summary>
			Edit
		}

		#endregion
	}
}
