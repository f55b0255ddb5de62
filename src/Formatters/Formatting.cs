using System;
using System.Globalization;

namespace Formatters
{
    public static class Formatting
    {
        // A date and time in the Solar (Persian) calendar, as 1403/01/01 09:30.
        public static string DateToSolarString(DateTime date)
        {
            PersianCalendar calendar = new PersianCalendar();
            return string.Format("{0:0000}/{1:00}/{2:00} {3:00}:{4:00}", calendar.GetYear(date), calendar.GetMonth(date), calendar.GetDayOfMonth(date), date.Hour, date.Minute);
        }

        // An amount with its thousands grouped.
        public static string MakeCurrencyString(double amount)
        {
            return amount.ToString("#,0.##");
        }

        public static string ToPersianDateTime(DateTime date)
        {
            return DateToSolarString(date);
        }

        // Text with the Persian forms of yeh and keheh written as the Arabic ones, so that text
        // typed either way compares equal.
        public static string PersianToArabicString(string text)
        {
            return text.Replace('\u06CC', '\u064A').Replace('\u06A9', '\u0643');
        }

        public static string ToEnglish(string text)
        {
            return PersianToArabicString(text);
        }
    }
}
