using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOSLibrary;

namespace CyveTix.Backup
{
    /// <summary>
    /// Third step of the backup wizard: the speed of the internet connection, which sets how many
    /// files the upload agent sends at once for the account.
    /// </summary>
    public class OnlineBackupStep3 : BaseWizardStep, ISOSWizardStep
    {
        private readonly RadioSpeedControl ucRadioSpeed;

        public OnlineBackupStep3()
        {
            Size = new Size(527, 335);
            ucRadioSpeed = new RadioSpeedControl { Location = new Point(10, 10) };
            ucRadioSpeed.MakeTransparent();
            Controls.Add(ucRadioSpeed);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        public string Title
        {
            get { return "Connection speed"; }
        }

        public string Details
        {
            get { return "Choose the kind of your internet connection, so that the backup sends as many files at once as it can carry."; }
        }

        public Account Account
        {
            set { ucRadioSpeed.Login = value.Login; }
        }

        public void LoadFromAccount()
        {
            ucRadioSpeed.ReadConnectionSpeed();
        }

        public void ApplyChanges()
        {
            ucRadioSpeed.ApplyConnectionSpeed();
        }

        /// <summary>
        /// The chosen speed for the summary, an RTF fragment.
        /// </summary>
        public override string ToString()
        {
            RadioButton speed = ucRadioSpeed.Controls[0].Controls.OfType<RadioButton>().First(r => r.Checked);
            return @"\b Connection speed:\b0  " + speed.Text;
        }
    }
}
