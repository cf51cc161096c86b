/*
 * Shows a wizard summary page for a local backup and records which result option the user picks.
 * LoadData splits the folder and file lists on '|' and adds each entry to a ProtectManager. It
 * then builds a summary text with GetDetailsFormat, applies it to the page, refreshes the details
 * and passes the filled manager to FillFinishStep. GetResultType converts between the selected
 * radio index and ResultType in both directions.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorbeVex.Common;

namespace LocalBackup
{
	public class LocalWizardSummary : CyveTix.WizardSummary
	{
		/// <summary>
		/// The declared order matches radio indexes 0, 1 and 2 as GetResultType maps them, so
		/// reordering members would not change that mapping.
		/// </summary>
		public enum ResultType
		{
			CloseApplication,
			GoToManageShedule,
			GoToHomePage
		};
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in InitializeComponent and added to pctBackground, with its text and layout read
		/// from resources.
		/// </summary>
		private System.Windows.Forms.Label lblProtectedFilesAandFolders;

		public LocalWizardSummary()
		{
			// This only sets layout on controls declared in the base class, such as lblDetails and
			// lvwProtectList. It does not create them.
			InitializeComponent();
		}

		//load data into controls
		public void LoadData(string folderList, string fileList, int isIncremental, string backupName, 
			SOSLibrary.TaskSheduler.TaskTimeBase scheduleTime)
		{
            SOSLibrary.TreeView.ProtectManager pm = new SOSLibrary.TreeView.ProtectManager();
            SOSLibrary.TreeView.FSProviders.FSDataProvider pr = new SOSLibrary.TreeView.FSProviders.FSDataProvider();
            // The provider is attached before any directory or file is added, and this same
            // manager is later handed to FillFinishStep.
            pm.DataProvider = pr;
            // An empty list still splits into one empty entry, which is passed on as a folder. A
            // null list throws here.
            foreach (string folder in folderList.Split('|'))
				pm.AddProtectDir(folder);
			// Each '|' starts a new entry, so "a|b" adds two files and "a||b" adds three, the
			// middle one empty.
			foreach (string file in fileList.Split('|'))
				pm.AddProtectFile(file);
            // Only an hourly schedule takes the other article. A null schedule never uses the
            // article, because the text without a schedule is chosen then.
            string article = scheduleTime != null && scheduleTime.TaskFrequency == DorbeVex.Integration.Scheduler.Frequency.Hourly ? Resources.LocalWizardSummary_Article_An : Resources.LocalWizardSummary_Article_A;

            // Example: isIncremental 2 with an hourly schedule. "{0}" becomes the An article
            // followed by scheduleTime.ToShortString(), and "{1}" becomes backupName. If
            // isIncremental is outside 0 to 2, the string is empty and the page shows no summary
            // text.
            string formatString = GetDetailsFormat(isIncremental, scheduleTime, article, backupName);
			// The format is set before the details are updated so the refresh uses this summary.
			SetDetailsFormat(formatString);
			UpdateDetails();
			// This runs after the details refresh, with the manager holding every folder and file
			// entry added above.
			FillFinishStep(pm);
		}
		/// <summary>
		/// isIncremental 0, 1 and 2 pick the not incremental, incremental full and incremental
		/// texts, and any other value gives an empty summary. With a schedule, "{0}" becomes the
		/// article plus the short schedule text and "{1}" becomes the backup name. Without one,
		/// "{0}" is the name.
		/// </summary>
		protected virtual string GetDetailsFormat(int isIncremental, SOSLibrary.TaskSheduler.TaskTimeBase scheduleTime, 
			string article, string backupName)
		{
            // Only the schedule case replaces "{1}". Without a schedule, only "{0}" is replaced,
            // with the backup name.
            switch (isIncremental)
			{
				case 0:
					if (scheduleTime == null)
						return Resources.LocalWizardSummary_SummaryNotIncremantal.Replace(
							"{0}", backupName);
					return Resources.LocalWizardSummary_SummaryNotIncremantalWithSchedule.Replace(
						"{0}", article + scheduleTime.ToShortString() ).Replace("{1}", backupName);

				case 1:
					if (scheduleTime == null)
						return Resources.LocalWizardSummary_SummaryIncremantalFull.Replace(
						    "{0}", backupName);
					return Resources.LocalWizardSummary_SummaryIncremantalFullWithSchedule.Replace(
						"{0}", article + scheduleTime.ToShortString()).Replace("{1}", backupName);

				case 2:
					if (scheduleTime == null)
						return Resources.LocalWizardSummary_SummaryIncremantal.Replace(
							"{0}", backupName);
					return Resources.LocalWizardSummary_SummaryIncremantalWithSchedule.Replace(
						"{0}", article + scheduleTime.ToShortString()).Replace("{1}", backupName);
				default:
					return string.Empty;
			}
		}
        /// <summary>
        /// Radio index 0, 1 and 2 map to the three results. Any other index, in either direction,
        /// throws NotSupportedException.
        /// </summary>
        public ResultType GetResultType
		{
			get
			{
				// SelectedRadio comes from the base page, and the set accessor below writes the
				// same index back, so the two mappings must stay inverse.
				switch (SelectedRadio)
				{
					case 0:
						return ResultType.CloseApplication;
					case 1:
						return ResultType.GoToManageShedule;
					case 2:
						return ResultType.GoToHomePage;
					default:
						throw new NotSupportedException();
				}
			}
			set
			{
				// An integer cast to ResultType outside the three named values reaches the default
				// branch and throws, and SelectedRadio is left unchanged.
				switch (value)
				{
					case ResultType.CloseApplication:
                        SelectedRadio = 0;
						break;
					case ResultType.GoToManageShedule:
                        SelectedRadio = 1;
						break;
					case ResultType.GoToHomePage:
                        SelectedRadio = 2;
						break;
					default:
						throw new NotSupportedException();
				}
			}
		}
		/// <summary>
		/// Gives the text for the second option, index 1, which maps to GoToManageShedule.
		/// </summary>
		protected override string SecondRadioText
		{
			get
			{
				return Resources.LocalWizardSummary_SecondRadioText;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(
				typeof(LocalWizardSummary));
			this.lblProtectedFilesAandFolders = new System.Windows.Forms.Label();
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDetails
			// 
			((System.Windows.Forms.Control)(this.lblDetails)).Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
			// 
			// lvwProtectList
			// 
			this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
			this.lvwProtectList.Name = "lvwProtectList";
			this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
			// 
			// pctBackground
			// 
			this.pctBackground.Controls.Add(((System.Windows.Forms.Control)(this.lblProtectedFilesAandFolders)));
			this.pctBackground.Name = "pctBackground";
			this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
			this.pctBackground.Controls.SetChildIndex(this.lblProtectedFilesAandFolders, 0);
			this.pctBackground.Controls.SetChildIndex(this.lblDetails, 0);
			this.pctBackground.Controls.SetChildIndex(this.lvwProtectList, 0);
			this.pctBackground.Controls.SetChildIndex(this.pnlControls, 0);
			this.pctBackground.Controls.SetChildIndex(this.chkRunNow, 0);
			// 
			// rdoWizard
			// 
			this.rdoWizard.Name = "rdoWizard";
			// 
			// rdoClassic
			// 
			this.rdoClassic.Name = "rdoClassic";
			// 
			// rdoCloseSos
			// 
			this.rdoCloseSos.Name = "rdoCloseSos";
			// 
			// chkRunNow
			// 
			((System.Windows.Forms.Control)(this.chkRunNow)).Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
			this.chkRunNow.Name = "chkRunNow";
			// 
			// pnlControls
			// 
			this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
			this.pnlControls.Name = "pnlControls";
			// 
			// lblProtectedFilesAandFolders
			// 
			this.lblProtectedFilesAandFolders.AccessibleDescription = resources.GetString("lblProtectedFilesAandFolders.AccessibleDescription");
			this.lblProtectedFilesAandFolders.AccessibleName = resources.GetString("lblProtectedFilesAandFolders.AccessibleName");
			this.lblProtectedFilesAandFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProtectedFilesAandFolders.Anchor")));
			this.lblProtectedFilesAandFolders.AutoSize = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.AutoSize")));
			this.lblProtectedFilesAandFolders.BackColor = System.Drawing.Color.Transparent;
			this.lblProtectedFilesAandFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProtectedFilesAandFolders.Dock")));
			this.lblProtectedFilesAandFolders.Enabled = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.Enabled")));
			this.lblProtectedFilesAandFolders.Font = ((System.Drawing.Font)(resources.GetObject("lblProtectedFilesAandFolders.Font")));
			this.lblProtectedFilesAandFolders.Image = ((System.Drawing.Image)(resources.GetObject("lblProtectedFilesAandFolders.Image")));
			this.lblProtectedFilesAandFolders.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProtectedFilesAandFolders.ImageAlign")));
			this.lblProtectedFilesAandFolders.ImageIndex = ((int)(resources.GetObject("lblProtectedFilesAandFolders.ImageIndex")));
			this.lblProtectedFilesAandFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProtectedFilesAandFolders.ImeMode")));
			this.lblProtectedFilesAandFolders.Location = ((System.Drawing.Point)(resources.GetObject("lblProtectedFilesAandFolders.Location")));
			this.lblProtectedFilesAandFolders.Name = "lblProtectedFilesAandFolders";
			this.lblProtectedFilesAandFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProtectedFilesAandFolders.RightToLeft")));
			this.lblProtectedFilesAandFolders.Size = ((System.Drawing.Size)(resources.GetObject("lblProtectedFilesAandFolders.Size")));
			this.lblProtectedFilesAandFolders.TabIndex = ((int)(resources.GetObject("lblProtectedFilesAandFolders.TabIndex")));
			this.lblProtectedFilesAandFolders.Text = resources.GetString("lblProtectedFilesAandFolders.Text");
			this.lblProtectedFilesAandFolders.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProtectedFilesAandFolders.TextAlign")));
			this.lblProtectedFilesAandFolders.Visible = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.Visible")));
			// 
			// LocalWizardSummary
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LocalWizardSummary";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pctBackground.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			// Other components are released only on an explicit dispose, but the base is always
			// called.
			if( disposing )
			{
				if (components != null) 
				{
					// This releases only what is held in components. Controls added to the page
					// are disposed through base.Dispose.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
