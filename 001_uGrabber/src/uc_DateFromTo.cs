/*
 * The date picker and the day counter both feed SetRange, and so do the DaysSelected and
 * StartDayTime setters; SetRange writes StartingDate and EndingDate through their property
 * setters, so every recompute raises StartingDateChanged and EndingDateChanged. The constructor
 * attaches the handlers only after giving the counter its first value, so nothing is computed at
 * construction. StartingDate and EndingDate keep default(DateTime) until the date, the day count
 * or StartDayTime is first set or changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace u_Grabber
{
    /// <summary>
    /// Picks a date range: a start day and a number of days. A day begins at StartDayTime o'clock, so
    /// the range runs from that hour of the chosen day for DaysSelected days.
    /// </summary>
    public class uc_DateFromTo : UserControl
    {
        public event EventHandler DateValueChanged;
        public event EventHandler MinDateChanged;
        public event EventHandler MaxDateChanged;
        public event EventHandler StartingDateChanged;
        public event EventHandler EndingDateChanged;

        private readonly DateTimePicker dtp_Date = new DateTimePicker();
        private readonly NumericUpDown nud_Days = new NumericUpDown();
        private readonly Label lbl_Days = new Label();
        /// <summary>
        /// Backing fields for the computed range, written only by SetRange or by the public
        /// setters.
        /// </summary>
        private DateTime _startingDate;
        private DateTime _endingDate;
        /// <summary>
        /// Hour offset added to the picked day; it is kept here because the picker's own time of
        /// day is discarded.
        /// </summary>
        private int _startDayTime;

        public uc_DateFromTo()
        {
            dtp_Date.Format = DateTimePickerFormat.Custom;
            // Shows the abbreviated weekday before day.month.year; names follow the picker's
            // culture.
            dtp_Date.CustomFormat = "ddd dd.MM.yyyy";
            dtp_Date.Width = 120;
            dtp_Date.Dock = DockStyle.Left;
            nud_Days.Minimum = 1;
            nud_Days.Maximum = 365;
            nud_Days.Value = 1;
            nud_Days.Width = 50;
            nud_Days.Dock = DockStyle.Left;
            lbl_Days.Text = "Tage";
            lbl_Days.AutoSize = true;
            lbl_Days.Dock = DockStyle.Left;
            lbl_Days.TextAlign = ContentAlignment.MiddleLeft;
            // Left-docked controls are placed starting from the last one added, so adding them in
            // reverse order puts the picker leftmost, then the day count, then the label.
            Controls.Add(lbl_Days);
            Controls.Add(nud_Days);
            Controls.Add(dtp_Date);
            Size = new Size(220, dtp_Date.PreferredSize.Height);
            // DateValueChanged is raised before SetRange, so its handlers still read the previous
            // StartingDate and EndingDate.
            dtp_Date.ValueChanged += (s, e) => { DateValueChanged?.Invoke(this, e); SetRange(); };
            nud_Days.ValueChanged += (s, e) => SetRange();
        }

        /// <summary>The chosen start day.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateValue
        {
            get { return dtp_Date.Value; }
            // Clamps into the picker's range instead of letting DateTimePicker throw; for example,
            // a value before MinDate becomes MinDate.
            set { dtp_Date.Value = value < dtp_Date.MinDate ? dtp_Date.MinDate : (value > dtp_Date.MaxDate ? dtp_Date.MaxDate : value); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime MinDate
        {
            get { return dtp_Date.MinDate; }
            // The event fires on every assignment, even with an unchanged value; a new MinDate
            // above the current date can also move the picker's value and so trigger SetRange.
            set { dtp_Date.MinDate = value; MinDateChanged?.Invoke(this, EventArgs.Empty); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime MaxDate
        {
            get { return dtp_Date.MaxDate; }
            set { dtp_Date.MaxDate = value; MaxDateChanged?.Invoke(this, EventArgs.Empty); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime StartingDate
        {
            get { return _startingDate; }
            // Raises StartingDateChanged on every assignment, including repeats of the same value.
            set { _startingDate = value; StartingDateChanged?.Invoke(this, EventArgs.Empty); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime EndingDate
        {
            get { return _endingDate; }
            set { _endingDate = value; EndingDateChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>Number of days in the range (1-365).</summary>
        [DefaultValue(1)]
        public int DaysSelected
        {
            // The counter has whole steps, so the decimal converts without loss.
            get { return Convert.ToInt32(nud_Days.Value); }
            set
            {
                // Clamps to the counter's 1-365 range: 0 becomes 1, 400 becomes 365.
                decimal v = Math.Max(nud_Days.Minimum, Math.Min(nud_Days.Maximum, value));
                // An unchanged value would not raise ValueChanged, so SetRange is called directly
                // to make sure the range events still fire.
                if (nud_Days.Value != v) nud_Days.Value = v; else SetRange();
            }
        }

        /// <summary>Hour (0-23) at which a day of the range begins.</summary>
        [DefaultValue(0)]
        public int StartDayTime
        {
            get { return _startDayTime; }
            // No range check: 25 gives 01:00 on the following day, and -1 gives 23:00 on the day
            // before.
            set { _startDayTime = value; SetRange(); }
        }

        private void SetRange()
        {
            // Date drops the picker's time of day; with StartDayTime 5, a pick at 14:30 gives
            // 05:00 of that day.
            StartingDate = dtp_Date.Value.Date.AddHours(_startDayTime);
            // Adds whole days to the start just set: with 3 days, 05:00 on the picked day runs to
            // 05:00 three days later.
            EndingDate = StartingDate.AddDays(DaysSelected);
        }
    }
}
