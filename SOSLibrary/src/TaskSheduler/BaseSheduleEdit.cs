/*
 * A UserControl laid out in three label-and-control rows. Changing the frequency combo rebuilds
 * and shows or hides the third row through FillN. Value converts between these controls and a
 * TaskTimeBase built from a Trigger holding the frequency, the time and a byte N. The constructor
 * attaches the handler before choosing Daily, so FillN has already run once when the control is
 * shown.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DorbeVex.Integration.Scheduler;

namespace SOSLibrary.TaskSheduler
{
    /// <summary>
    /// Schedule editor: how often, at what time and every how many hours or on which day.
    /// </summary>
    public class BaseSheduleEdit : UserControl
    {
        /// <summary>
        /// Item index k maps to Frequency value k + 1, so the item order must follow the enum's
        /// values starting at 1.
        /// </summary>
        private readonly ComboBox cmbFrequency = new ComboBox();
        private readonly DateTimePicker dtpTime = new DateTimePicker();
        private readonly Label lblN = new Label();
        /// <summary>
        /// Holds hours, day names or month days depending on the frequency; it stays empty and
        /// hidden for Daily.
        /// </summary>
        private readonly ComboBox cmbN = new ComboBox();

        public BaseSheduleEdit()
        {
            AddRow(0, new Label { Text = "Run:" }, cmbFrequency);
            AddRow(1, new Label { Text = "At:" }, dtpTime);
            AddRow(2, lblN, cmbN);
            cmbFrequency.Items.AddRange(new object[] { "Hourly", "Daily", "Weekly", "Monthly" });
            // Every frequency change clears cmbN, so any earlier N selection is lost.
            cmbFrequency.SelectedIndexChanged += (s, e) => FillN();
            dtpTime.Format = DateTimePickerFormat.Time;
            dtpTime.ShowUpDown = true;
            // Defaults to 12:00 today; only the time part is shown through the up-down picker.
            dtpTime.Value = DateTime.Today.AddHours(12);
            // Set last, after the handler is attached, so FillN runs for Daily and hides the third
            // row.
            cmbFrequency.SelectedIndex = 1;
        }

        private Frequency Frequency
        {
            // Example: index 2 ("Weekly") casts to Frequency value 3.
            get { return (Frequency)(cmbFrequency.SelectedIndex + 1); }
        }

        /// <summary>Index of the first item of cmbN: days of the week start at 0, hours and days of the month at 1.</summary>
        private int FirstN
        {
            // Hourly item 0 is 1 hour and Monthly item 0 is day 1, so N is index + 1; Weekly N is
            // the plain index into the culture's DayNames, which start with Sunday.
            get { return Frequency == Frequency.Weekly ? 0 : 1; }
        }

        /// <summary>Daily needs no hours or day.</summary>
        private bool HasN
        {
            get { return Frequency != Frequency.Daily; }
        }

        public TaskTimeBase Value
        {
            // Example: Monthly with day 15 selected is index 14, giving N = 15. For Daily, cmbN is
            // empty, so SelectedIndex is -1 and N becomes 0. For Hourly, the disabled time
            // picker's value is still passed along.
            get { return TaskTimeBase.CreateTaskTime(new Trigger(Frequency, dtpTime.Value, (byte)(cmbN.SelectedIndex + FirstN))); }
            set
            {
                // Setting the frequency first makes FillN rebuild cmbN before its index is set
                // below.
                cmbFrequency.SelectedIndex = (int)value.TaskFrequency - 1;
                dtpTime.Value = value.Trigger.Time;
                // An N outside the rebuilt list (for example Monthly 32, which would be index 31)
                // makes the ComboBox throw ArgumentOutOfRangeException.
                if (HasN)
                    cmbN.SelectedIndex = value.Trigger.N - FirstN;
            }
        }

        public void SetTransparent()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        private void AddRow(int row, Label label, Control control)
        {
            // Rows are 28 pixels apart, and labels sit 3 pixels lower to line up with the
            // controls' text.
            label.Location = new Point(0, 3 + row * 28);
            label.AutoSize = true;
            Controls.Add(label);
            control.Location = new Point(100, row * 28);
            control.Width = 150;
            // DropDownList keeps the combos to their listed items, so Frequency and N are always
            // read from a valid index or -1.
            if (control is ComboBox)
                ((ComboBox)control).DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(control);
        }

        /// <summary>Fills cmbN with the hours, week days or month days that the frequency needs.</summary>
        private void FillN()
        {
            cmbN.Items.Clear();
            // Hourly runs depend only on the interval, so the time cannot be edited then.
            dtpTime.Enabled = Frequency != Frequency.Hourly;
            lblN.Visible = cmbN.Visible = HasN;
            switch (Frequency)
            {
                case Frequency.Hourly:
                    lblN.Text = "Every (hours):";
                    // Hourly offers 1 to 23 hours.
                    for (int i = 1; i < 24; i++)
                        cmbN.Items.Add(i);
                    break;
                case Frequency.Weekly:
                    lblN.Text = "On:";
                    // Day names follow the current culture, so the labels change with the language
                    // while their order stays fixed.
                    cmbN.Items.AddRange(CultureInfo.CurrentCulture.DateTimeFormat.DayNames);
                    break;
                case Frequency.Monthly:
                    lblN.Text = "On day:";
                    for (int i = 1; i <= 31; i++)
                        cmbN.Items.Add(i);
                    break;
            }
            // Picks the first item so Value always has a valid N when the row is visible.
            if (HasN)
                cmbN.SelectedIndex = 0;
        }
    }
}
