/*
 * Wraps a date picker and a clear button into a deadline editor that stores its value as whole
 * days counted from 1 January 1970. A cleared deadline is shown by setting a blank custom format,
 * and while that format is shown the picker text does not parse against DATE_FORMAT, so
 * IsValueValid is false and the day count reads as 0. Entering or clicking the picker brings the
 * date format back, and every change updates the clear button's state. Subscribers learn the new
 * day count through the DateUpdated delegate.
 */
namespace BCF_Manager
{
    using BCF_Manager.BcfManagerResources;

    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// A user control folding a date time picker beside a clear button.
    /// </summary>
    public sealed partial class UcDateTimePicker : UserControl
    {
        private readonly string DATE_FORMAT = Globals.DATE_DMY_FORMAT;
        /// <summary>
        /// The picker's date range is limited to MIN_DATE_TIME through this value, and
        /// MIN_DATE_TIME is also day 0 for the day count.
        /// </summary>
        private readonly DateTime MAX_DATE_TIME = new DateTime(2038, 1, 18);
        private readonly DateTime MIN_DATE_TIME = new DateTime(1970, 1, 1);

        /// <summary>
        /// Creates a new instance of the UcDateTimePicker class.
        /// </summary>
        public UcDateTimePicker()
        {
            InitializeComponent();
            // This must run before ClearDeadline, because the blank CustomFormat only shows once
            // Format is set to Custom.
            InitializeControls();
            ClearDeadline();
        }

        public void SetEnabled(bool enabled)
        {
            dtpDeadline.Enabled = enabled;
            btnClearDeadline.Enabled = enabled;
        }

        public void Reset()
        {
            ClearDeadline();
        }

        /// <summary>
        /// Returns 0 when the picker shows no parsable date. Otherwise TotalSeconds is cast to int
        /// before the integer division, so any fraction is dropped. For example, 1970-01-03 gives
        /// 172800 seconds, which is then divided by Globals.iSecondsInADay.
        /// </summary>
        public int GetDeadLineInDays()
        {
            if (IsValueValid() == false)
            {
                return 0;
            }

            TimeSpan deadLineInDays = dtpDeadline.Value.Date - MIN_DATE_TIME;
            return (int)deadLineInDays.TotalSeconds / Globals.iSecondsInADay;
        }

        /// <summary>
        /// This is the inverse of GetDeadLineInDays. A value of zero or less clears the picker, and
        /// any positive value shows the date and enables both controls.
        /// </summary>
        public void SetDeadLineInDays(int deadLineInDays)
        {
            if (deadLineInDays > 0)
            {
                dtpDeadline.CustomFormat = DATE_FORMAT;
                DateTime date = MIN_DATE_TIME.AddSeconds(deadLineInDays * Globals.iSecondsInADay);
                dtpDeadline.Value = date;
                dtpDeadline.Checked = true;
                this.SetEnabled(true);
            }
            else
            {
                ClearDeadline();
                UpdateStatusButtonClearDeadLine();
            }
        }

        private void InitializeControls()
        {
            IconHelper.SetupDpiIcons(new IconButton(this.btnClearDeadline, "Icon_Delete"));

            dtpDeadline.Format = DateTimePickerFormat.Custom;
            dtpDeadline.MaxDate = MAX_DATE_TIME;
            dtpDeadline.MinDate = MIN_DATE_TIME;
        }

        private void ClearDeadline()
        {
            // A single space as the format makes the picker look empty, even though its Value
            // still holds a date.
            dtpDeadline.CustomFormat = " ";
            dtpDeadline.Text = string.Empty;
        }

        private void btnClearDeadline_Click(object sender, EventArgs e)
        {
            ClearDeadline();
            // The field is cleared first, so subscribers always receive 0 here.
            this.DateUpdated?.Invoke(this, new DateUpdatedEventArgs(this.GetDeadLineInDays()));
        }

        private void dtpDeadline_Enter(object sender, EventArgs e)
        {
            dtpDeadline.CustomFormat = DATE_FORMAT;
            UpdateStatusButtonClearDeadLine();
            this.DateUpdated?.Invoke(this, new DateUpdatedEventArgs(this.GetDeadLineInDays()));
        }

        private void dtpDeadline_MouseDown(object sender, MouseEventArgs e)
        {
            dtpDeadline.CustomFormat = DATE_FORMAT;
            UpdateStatusButtonClearDeadLine();
            this.DateUpdated?.Invoke(this, new DateUpdatedEventArgs(this.GetDeadLineInDays()));
        }

        /// <summary>
        /// Valid means the displayed text parses exactly as DATE_FORMAT under the invariant
        /// culture. Blank or space-only text, such as the cleared state, fails this test.
        /// </summary>
        bool IsValueValid()
        {
            if (dtpDeadline.Text == string.Empty)
            {
                return false;
            }
            DateTime res;
            return DateTime.TryParseExact(dtpDeadline.Text, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out res);
        }

        private void dtpDeadline_ValueChanged(object sender, EventArgs e)
        {
            UpdateStatusButtonClearDeadLine();
            // Changes made while the picker is blank are not reported.
            if (this.IsValueValid())
            {
                this.DateUpdated?.Invoke(this, new DateUpdatedEventArgs(this.GetDeadLineInDays()));
            }
        }

        private void UpdateStatusButtonClearDeadLine()
        {
            btnClearDeadline.Enabled = IsValueValid();
        }

        private void dtpDeadline_DropDown(object sender, EventArgs e)
        {
            // A picker still at the epoch would open its calendar at 1970, so it is moved to the
            // current date before dropping down.
            if (dtpDeadline.Value == MIN_DATE_TIME)
            {
                dtpDeadline.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// This is a public delegate field, not an event, so any holder can replace or invoke it.
        /// The sender is the control, and DaysSinceEpoch is 0 for no date.
        /// </summary>
        public EventHandler DateUpdated = null;

        public class DateUpdatedEventArgs : EventArgs
        {
            public readonly int DaysSinceEpoch;
            public DateUpdatedEventArgs(int days)
            {
                this.DaysSinceEpoch = days;
            }
        }
    }
}
