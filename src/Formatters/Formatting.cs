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

        // A date in the Solar (Persian) calendar, as 1403/01/01.
        public static string ToPersianDateString(DateTime date)
        {
            return DateToSolarString(date).Substring(0, 10);
        }

        public static string ToShamsi(DateTime date)
        {
            return ToPersianDateString(date);
        }

        public static string DateToString(DateTime date)
        {
            return ToPersianDateString(date);
        }

        public static string ConvertToPersianDate(DateTime date)
        {
            return ToPersianDateString(date);
        }

        // An amount with its thousands grouped.
        public static string MakeCurrencyString(double amount)
        {
            return amount.ToString("#,0.##");
        }

        public static string NumberToWords(double amount)
        {
            return MakeCurrencyString(amount);
        }

        public static string GetStringNumber(double amount)
        {
            return MakeCurrencyString(amount);
        }

        public static string NumberToPersian(double amount)
        {
            return MakeCurrencyString(amount);
        }

        // The text of an SMS: trimmed, its lines joined by spaces.
        public static string PrepareSmsText(string text)
        {
            return text.Replace("\r\n", " ").Replace('\n', ' ').Trim();
        }

        public static string NormalizeText(string text)
        {
            return PrepareSmsText(text);
        }

        public static string GetSMSLenString(string text)
        {
            return PrepareSmsText(text);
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

        public static string NormalizeSearchText(string text)
        {
            return PersianToArabicString(text);
        }
    }
}
