using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ValdaLor
{
    /// <summary>
    /// A date field whose value may be empty (null). The date is typed as year/month/day, in the
    /// Persian (Solar Hijri) calendar when UsePersianFormat is on and in the Gregorian calendar
    /// otherwise, or picked from a month calendar that the button beside the box opens. Text that
    /// is not a date leaves the value as it was, and leaving the box shows the value again.
    /// </summary>
    [DefaultProperty("Value")]
    public class EasyDateTime : UserControl
    {
        /// <summary>
        /// One calendar instance serves Format, TryParse and every MonthView.
        /// </summary>
        private static readonly PersianCalendar Persian = new PersianCalendar();

        private readonly TextBox txtDate = new TextBox();
        private readonly Button btnCalendar = new Button();
        private ToolStripDropDown calendarDropDown;
        private DateTime? value;
        private bool usePersianFormat = true;
        /// <summary>
        /// True while ShowValue writes the box, so the TextChanged it raises is not parsed back
        /// into value.
        /// </summary>
        private bool settingText;

        public EasyDateTime()
        {
            txtDate.Dock = DockStyle.Fill;
            // Each keystroke that leaves a valid date, or an empty box, updates value at once;
            // partial text keeps the old value.
            txtDate.TextChanged += (sender, e) => ReadText();
            // Leaving rewrites the box from value, so text that never parsed is thrown away.
            txtDate.Leave += (sender, e) => ShowValue();
            txtDate.KeyDown += (sender, e) =>
            {
                // Alt+Down opens the calendar, as it opens a drop-down list.
                if (e.KeyCode == Keys.Down && e.Alt)
                {
                    ShowCalendar();
                }
            };
            btnCalendar.Dock = DockStyle.Right;
            btnCalendar.Width = 20;
            btnCalendar.Text = "▾";
            // Tab passes the button by; the keyboard opens the calendar with Alt+Down.
            btnCalendar.TabStop = false;
            btnCalendar.Click += (sender, e) => ShowCalendar();
            // The Fill box is added first so it is in front in the z-order. Docking lays out the
            // back-most control first, so the button takes its 20 px on the right and the box
            // fills the rest.
            Controls.Add(txtDate);
            Controls.Add(btnCalendar);
            Size = new Size(120, 21);
        }

        /// <summary>
        /// The date, or null when the field is empty.
        /// </summary>
        [Bindable(true)]
        [DefaultValue(null)]
        public DateTime? Value
        {
            get { return value; }
            set
            {
                // Stored as given, time of day included; Format shows only the date and MonthView
                // compares only .Date.
                this.value = value;
                ShowValue();
            }
        }

        /// <summary>
        /// On: the text and the calendar are Persian (Solar Hijri); off: Gregorian.
        /// </summary>
        [DefaultValue(true)]
        public bool UsePersianFormat
        {
            get { return usePersianFormat; }
            set
            {
                // Switching calendars rewrites the text from value, so the date stays and only how
                // it is written changes.
                usePersianFormat = value;
                ShowValue();
            }
        }

        public RightToLeft CalendarRightToLeft { get; set; } = RightToLeft.Inherit;

        public Color CalendarTitleBackColor { get; set; } = SystemColors.ActiveCaption;

        /// <summary>
        /// The date as year/MM/dd in the chosen calendar; an empty text for null.
        /// </summary>
        internal static string Format(DateTime? date, bool persian)
        {
            if (!date.HasValue)
            {
                return "";
            }
            DateTime d = date.Value;
            if (!persian)
            {
                // With the invariant culture the user's culture cannot change the '/' separator or
                // the calendar of the year.
                return d.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            // Padded like the Gregorian branch: year 1402, month 7, day 5 gives "1402/07/05".
            return Persian.GetYear(d).ToString("0000") + "/" + Persian.GetMonth(d).ToString("00") + "/" + Persian.GetDayOfMonth(d).ToString("00");
        }

        /// <summary>
        /// Reads year/month/day (separated by '/', '-' or '.', in Latin or Persian digits) in the
        /// chosen calendar. An empty text is a valid empty date (null); anything that is not a
        /// real date gives false.
        /// </summary>
        internal static bool TryParse(string text, bool persian, out DateTime? date)
        {
            date = null;
            // A null text counts as empty and gives a null date.
            text = (text ?? "").Trim();
            if (text == "")
            {
                return true;
            }
            char[] digits = text.ToCharArray();
            for (int i = 0; i < digits.Length; i++)
            {
                // Persian (U+06F0..) and Arabic-Indic (U+0660..) digits become ASCII digits.
                if (digits[i] >= '\u06F0' && digits[i] <= '\u06F9')
                {
                    // The code point minus the block's zero plus '0': U+06F5 becomes '5'.
                    digits[i] = (char)(digits[i] - '\u06F0' + '0');
                }
                else if (digits[i] >= '\u0660' && digits[i] <= '\u0669')
                {
                    digits[i] = (char)(digits[i] - '\u0660' + '0');
                }
            }
            // Separators may be mixed: "1402-7.5" splits like "1402/7/5".
            string[] parts = new string(digits).Split('/', '-', '.');
            int year, month, day;
            // NumberStyles.None refuses signs and spaces, so " 7" fails, as does an empty part.
            // The year must be exactly four characters; month and day may have any digit count
            // ("007" reads as 7).
            if (parts.Length != 3
                || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out year)
                || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out month)
                || !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out day)
                || parts[0].Length != 4)
            {
                return false;
            }
            try
            {
                // A month or day outside the calendar, such as Gregorian 2023/02/30, throws and is
                // reported as false.
                date = persian ? new DateTime(year, month, day, Persian) : new DateTime(year, month, day);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
        }

        private void ReadText()
        {
            DateTime? date;
            // Text that does not parse leaves value as it was.
            if (!settingText && TryParse(txtDate.Text, usePersianFormat, out date))
            {
                value = date;
            }
        }

        private void ShowValue()
        {
            settingText = true;
            txtDate.Text = Format(value, usePersianFormat);
            settingText = false;
        }

        private void ShowCalendar()
        {
            // Made once and reused. It is not in Controls, so the field's Disposed event disposes
            // it.
            if (calendarDropDown == null)
            {
                calendarDropDown = new ToolStripDropDown { Padding = Padding.Empty };
                Disposed += (sender, e) => calendarDropDown.Dispose();
            }
            // A new view each time, so it opens on the current value (or today) in the current
            // calendar.
            calendarDropDown.Items.Clear();
            MonthView view = new MonthView(this, value ?? DateTime.Today);
            // AutoSize off and the view's size copied, so the host keeps the view's fixed size.
            calendarDropDown.Items.Add(new ToolStripControlHost(view) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = view.Size });
            // Opens directly under the field, from its left edge.
            calendarDropDown.Show(this, new Point(0, Height));
        }

        private void Pick(DateTime? date)
        {
            // The drop-down closes first, then the date is shown and focus goes back to the box
            // for typing.
            calendarDropDown.Close();
            Value = date;
            txtDate.Focus();
        }

        /// <summary>
        /// A month of the field's calendar: the title with the year and month between the
        /// previous and next month buttons, the days in weeks from Saturday (Persian) or Sunday
        /// (Gregorian), and buttons for today and for an empty date.
        /// </summary>
        private sealed class MonthView : Panel
        {
            /// <summary>
            /// Side of one day button in pixels; the view is seven cells wide.
            /// </summary>
            private const int Cell = 28;
            /// <summary>
            /// Seven headings in order from Saturday, the first column of a Persian week.
            /// </summary>
            private static readonly string[] PersianDays = { "ش", "ی", "د", "س", "چ", "پ", "ج" };

            private readonly EasyDateTime owner;
            private readonly Calendar calendar;
            private readonly Label title = new Label();
            /// <summary>
            /// Six weeks of seven: a 31-day month whose first day falls in the last column needs 6
            /// + 31 = 37 cells, within 42.
            /// </summary>
            private readonly Button[] days = new Button[42];
            private int year;
            private int month;

            public MonthView(EasyDateTime owner, DateTime shown)
            {
                this.owner = owner;
                // Fixed when the view is made; a later UsePersianFormat change shows up the next
                // time the calendar opens.
                calendar = owner.usePersianFormat ? (Calendar)Persian : new GregorianCalendar();
                year = calendar.GetYear(shown);
                month = calendar.GetMonth(shown);
                Font = owner.Font;
                RightToLeft = owner.CalendarRightToLeft == RightToLeft.Inherit ? owner.RightToLeft : owner.CalendarRightToLeft;
                // Title 24 + headings 18 + six rows of 28 + 28 for the bottom buttons: 196 x 238
                // px.
                Size = new Size(7 * Cell, 24 + 18 + 6 * Cell + 28);
                BackColor = SystemColors.Window;
                title.BackColor = owner.CalendarTitleBackColor;
                title.Bounds = new Rectangle(0, 0, Width, 24);
                title.TextAlign = ContentAlignment.MiddleCenter;
                Controls.Add(title);
                // Next month is always the column-6 slot, which ColumnX puts on the left in
                // right-to-left; the arrow flips so it points towards its own edge.
                AddButton(RightToLeft == RightToLeft.Yes ? "<" : ">", ColumnX(6), 0, Cell, 24, (s, e) => ShiftMonth(1));
                AddButton(RightToLeft == RightToLeft.Yes ? ">" : "<", ColumnX(0), 0, Cell, 24, (s, e) => ShiftMonth(-1));
                DayOfWeek first = owner.usePersianFormat ? DayOfWeek.Saturday : DayOfWeek.Sunday;
                for (int c = 0; c < 7; c++)
                {
                    Label head = new Label { Bounds = new Rectangle(ColumnX(c), 24, Cell, 18), TextAlign = ContentAlignment.MiddleCenter };
                    // Rotates the invariant names from the first day: with Sunday (0) first, c = 3
                    // gives Wednesday.
                    head.Text = owner.usePersianFormat ? PersianDays[c] : CultureInfo.InvariantCulture.DateTimeFormat.ShortestDayNames[((int)first + c) % 7];
                    Controls.Add(head);
                }
                for (int i = 0; i < days.Length; i++)
                {
                    // Button i is in row i / 7 and column i % 7, below the 42 px of title and
                    // headings.
                    days[i] = AddButton("", ColumnX(i % 7), 42 + (i / 7) * Cell, Cell, Cell, OnDayClick);
                    days[i].FlatAppearance.BorderSize = 0;
                }
                // Today on the reading side, the empty date beside it.
                bool rtl = RightToLeft == RightToLeft.Yes;
                // 196 / 2 - 3 = 95: two 95 px buttons, 2 px from each edge, with a 2 px gap (97 to
                // 99).
                int half = Width / 2 - 3;
                AddButton(owner.usePersianFormat ? "امروز" : "Today", rtl ? Width - half - 2 : 2, Height - 26, half, 24, (s, e) => owner.Pick(DateTime.Today));
                AddButton(owner.usePersianFormat ? "خالی" : "None", rtl ? 2 : Width - half - 2, Height - 26, half, 24, (s, e) => owner.Pick(null));
                FillMonth();
            }

            private int ColumnX(int column)
            {
                // Right-to-left mirrors the columns: column 0 lands at x = 168.
                return (RightToLeft == RightToLeft.Yes ? 6 - column : column) * Cell;
            }

            private Button AddButton(string text, int x, int y, int width, int height, EventHandler click)
            {
                Button button = new Button { Text = text, Bounds = new Rectangle(x, y, width, height), FlatStyle = FlatStyle.Flat, TabStop = false };
                button.Click += click;
                Controls.Add(button);
                // Controls.Add puts each new control behind the ones before it; this keeps the
                // month buttons above the full-width title.
                button.BringToFront();
                return button;
            }

            private void ShiftMonth(int months)
            {
                // Stepping from the 1st never runs past the end of a shorter month, and AddMonths
                // crosses years: month 12 plus 1 gives month 1 of the next year.
                DateTime start = calendar.AddMonths(calendar.ToDateTime(year, month, 1, 0, 0, 0, 0), months);
                year = calendar.GetYear(start);
                month = calendar.GetMonth(start);
                FillMonth();
            }

            private void FillMonth()
            {
                title.Text = year.ToString("0000") + " / " + month.ToString("00");
                DateTime start = calendar.ToDateTime(year, month, 1, 0, 0, 0, 0);
                DayOfWeek first = owner.usePersianFormat ? DayOfWeek.Saturday : DayOfWeek.Sunday;
                // Column of the 1st: Gregorian, starting on Wednesday (3): (3 - 0 + 7) % 7 = 3.
                // Persian, starting on Sunday (0): (0 - 6 + 7) % 7 = 1.
                int offset = ((int)start.DayOfWeek - (int)first + 7) % 7;
                int count = calendar.GetDaysInMonth(year, month);
                // Only the date part, so a value with a time of day still marks its day.
                DateTime? chosen = owner.value.HasValue ? owner.value.Value.Date : (DateTime?)null;
                for (int i = 0; i < days.Length; i++)
                {
                    int day = i - offset + 1;
                    // Cells before the 1st and after the last day are hidden.
                    days[i].Visible = day >= 1 && day <= count;
                    if (days[i].Visible)
                    {
                        DateTime date = start.AddDays(day - 1);
                        days[i].Text = day.ToString(CultureInfo.InvariantCulture);
                        // OnDayClick reads the date back from Tag.
                        days[i].Tag = date;
                        // The chosen day's colour wins over today's.
                        days[i].BackColor = date == chosen ? SystemColors.Highlight : date == DateTime.Today ? SystemColors.Info : SystemColors.Window;
                        days[i].ForeColor = date == chosen ? SystemColors.HighlightText : SystemColors.WindowText;
                    }
                }
            }

            private void OnDayClick(object sender, EventArgs e)
            {
                owner.Pick((DateTime)((Button)sender).Tag);
            }
        }
    }
}
