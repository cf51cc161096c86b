/*
 * Wizard step that edits an Account's e-mail report and file-type filter. LoadFromAccount copies
 * the account into the controls, AllowNext gates Next on ucValidationSummary, and Apply writes the
 * controls back. ToString renders the same choices as RTF for a summary page. The three radio
 * buttons map to FilterType Off, Include and Exclude through the FileTypeFilter property, which
 * both Apply and ToString read.
 */
using System.Drawing;
using System.Windows.Forms;
using DorbeVex.UI;
using DorbeVex.UI.ValidatorControls;
using DorbeVex.UI.ValidatorControls.ConcreteConditions;
using SOSLibrary;

namespace CyveTix.Backup
{
    /// <summary>
    /// Second step of the backup wizard: the account's backup options, the e-mail report after
    /// each backup and the file types the backup takes (all, only those of the mask, or all but
    /// those).
    /// </summary>
    public class OnlineBackupStep2 : BaseWizardStep, ISOSWizardStep
    {
        private readonly PictureCheckBox chkEmailReport;
        private readonly ValidatedTextBox txtEmail;
        private readonly PictureRadioButton rdoAllTypes;
        private readonly PictureRadioButton rdoIncludeTypes;
        private readonly PictureRadioButton rdoExcludeTypes;
        private readonly TextBox txtMask;
        /// <summary>
        /// Validates the validated controls placed in this step (ContainerControl = this), which
        /// here means txtEmail with its e-mail condition.
        /// </summary>
        private readonly ValidationSummary ucValidationSummary;

        public OnlineBackupStep2()
        {
            Size = new Size(527, 335);
            chkEmailReport = new PictureCheckBox { Text = "E-mail me a report after each backup, to:", Location = new Point(10, 10), Size = new Size(500, 22) };
            txtEmail = new ValidatedTextBox { ValidatingCondition = new EmailValidateCondition(), ValidatingName = "E-mail address", Location = new Point(30, 36), Size = new Size(300, 22) };
            rdoAllTypes = new PictureRadioButton { Text = "Back up files of every type", Location = new Point(10, 80), Size = new Size(500, 22), Checked = true };
            rdoIncludeTypes = new PictureRadioButton { Text = "Back up only files of these types:", Location = new Point(10, 104), Size = new Size(500, 22) };
            rdoExcludeTypes = new PictureRadioButton { Text = "Back up files of every type but these:", Location = new Point(10, 128), Size = new Size(500, 22) };
            txtMask = new TextBox { Location = new Point(30, 154), Size = new Size(300, 22) };
            var lblMask = new Label { Text = "For example: *.doc; *.xls; *.jpg", Location = new Point(30, 180), Size = new Size(300, 20), BackColor = Color.Transparent };
            foreach (Control control in new Control[] { chkEmailReport, rdoAllTypes, rdoIncludeTypes, rdoExcludeTypes })
                control.BackColor = Color.Transparent;
            Controls.AddRange(new Control[] { chkEmailReport, txtEmail, rdoAllTypes, rdoIncludeTypes, rdoExcludeTypes, txtMask, lblMask });
            chkEmailReport.CheckedChanged += (s, e) => txtEmail.Enabled = chkEmailReport.Checked;
            // Only rdoAllTypes drives the mask box: picking Include or Exclude unchecks All, and
            // that enables txtMask.
            rdoAllTypes.CheckedChanged += (s, e) => txtMask.Enabled = !rdoAllTypes.Checked;
            // rdoAllTypes was checked before its handler was attached, so no CheckedChanged ran
            // for the defaults. Without this line both boxes would start enabled.
            txtEmail.Enabled = txtMask.Enabled = false;
            ucValidationSummary = new ValidationSummary { ContainerControl = this };
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        public string Title
        {
            get { return "Backup options"; }
        }

        public string Details
        {
            get { return "Choose whether a report of each backup is sent to you by e-mail, and which types of file are backed up."; }
        }

        /// <summary>
        /// The assignments below fire the handlers above, so the enabled state of both boxes
        /// follows the loaded values. A FileTypeFilter outside the three values leaves every radio
        /// unchecked, and FileTypeFilter then reads back Off.
        /// </summary>
        public void LoadFromAccount(Account account)
        {
            chkEmailReport.Checked = account.SummaryEmailReport;
            txtEmail.Text = account.EmailAddress;
            rdoAllTypes.Checked = account.FileTypeFilter == FilterType.Off;
            rdoIncludeTypes.Checked = account.FileTypeFilter == FilterType.Include;
            rdoExcludeTypes.Checked = account.FileTypeFilter == FilterType.Exclude;
            txtMask.Text = account.CustomMask;
        }

        /// <summary>
        /// The e-mail address must be valid when the report is asked for.
        /// </summary>
        public override bool AllowNext()
        {
            // Next is allowed only when every validated control in the step passes; this step adds
            // no check of its own.
            return ucValidationSummary.IsValid();
        }

        public void Apply(Account account)
        {
            account.SummaryEmailReport = chkEmailReport.Checked;
            // The address and mask are saved even when the report is off or every type is chosen,
            // so they come back when the user later switches the option on.
            account.EmailAddress = txtEmail.Text;
            account.FileTypeFilter = FileTypeFilter;
            account.CustomMask = txtMask.Text;
        }

        private FilterType FileTypeFilter
        {
            // Include is tested first, then Exclude. Any other state, including no radio checked,
            // yields Off.
            get { return rdoIncludeTypes.Checked ? FilterType.Include : rdoExcludeTypes.Checked ? FilterType.Exclude : FilterType.Off; }
        }

        /// <summary>
        /// The options for the summary, as "{\rtf1 \b Title\b0 \par text}".
        /// </summary>
        public override string ToString()
        {
            string report = chkEmailReport.Checked ? "a report is e-mailed to " + txtEmail.Text : "no e-mail report";
            // Example: Exclude checked with mask "*.tmp" and the report off gives "files of every
            // type but *.tmp; no e-mail report." inside the RTF group.
            string types = FileTypeFilter == FilterType.Off ? "files of every type" :
                (FileTypeFilter == FilterType.Include ? "only files of the types " : "files of every type but ") + txtMask.Text;
            return @"{\rtf1 \b Options:\b0 \par " + types + "; " + report + ".}";
        }
    }
}
