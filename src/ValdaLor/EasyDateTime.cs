/*
 * Keeps a date only as the text of a box: Value parses the text on each read and rewrites it on
 * each write. The tool-strip wrapper forwards each of its properties to a hosted EasyDateTime.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ValdaLor
{
    /// <summary>
    /// A date box: the date is typed and shown as year/month/day, in the Solar (Persian) calendar
    /// where UsePersianFormat is set; Value is null while the text is no date.
    /// </summary>
    public class EasyDateTime : TextBox
    {
        private bool usePersianFormat = true;

        public RightToLeft CalendarRightToLeft { get; set; }
        public Color CalendarTitleBackColor { get; set; }

        public bool UsePersianFormat
        {
            get { return this.usePersianFormat; }
            set
            {
                // The date is read under the old format before the flag changes and written back
                // under the new one, so the text is converted rather than reinterpreted. Without
                // this, a Solar year such as 1400 would be read as a Gregorian year.
                DateTime? date = this.Value;
                this.usePersianFormat = value;
                this.Value = date;
            }
        }

        public DateTime? Value
        {
            get
            {
                // The text must be exactly three '/'-separated integers, year first; anything
                // else, including an empty box, yields null.
                string[] parts = this.Text.Split('/');
                int year, month, day;
                if (parts.Length != 3 || !int.TryParse(parts[0], out year) || !int.TryParse(parts[1], out month) || !int.TryParse(parts[2], out day))
                    return null;
                try
                {
                    // Out-of-range parts, such as month 13 or day 31 in a 30-day month, throw
                    // ArgumentOutOfRangeException from either calendar and are reported as null.
                    return this.usePersianFormat ? new PersianCalendar().ToDateTime(year, month, day, 0, 0, 0, 0) : new DateTime(year, month, day);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                    this.Text = "";
                else if (this.usePersianFormat)
                {
                    PersianCalendar calendar = new PersianCalendar();
                    // Padded to a four-digit year and a two-digit month and day, the shape the
                    // getter splits back apart.
                    this.Text = string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(value.Value), calendar.GetMonth(value.Value), calendar.GetDayOfMonth(value.Value));
                }
                else
                    this.Text = value.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// A date box on a tool strip.
    /// </summary>
    public class ToolStripEasyDateTime : ToolStripControlHost
    {
        public ToolStripEasyDateTime() : base(new EasyDateTime())
        {
        }

        private EasyDateTime DateBox
        {
            // The hosted control is the EasyDateTime created by the constructor, so the cast
            // holds.
            get { return (EasyDateTime)this.Control; }
        }

        public RightToLeft CalendarRightToLeft
        {
            get { return this.DateBox.CalendarRightToLeft; }
            set { this.DateBox.CalendarRightToLeft = value; }
        }

        public Color CalendarTitleBackColor
        {
            get { return this.DateBox.CalendarTitleBackColor; }
            set { this.DateBox.CalendarTitleBackColor = value; }
        }

        public bool UsePersianFormat
        {
            get { return this.DateBox.UsePersianFormat; }
            set { this.DateBox.UsePersianFormat = value; }
        }

        public DateTime? Value
        {
            get { return this.DateBox.Value; }
            set { this.DateBox.Value = value; }
        }
    }
}
