using System;
using System.Collections.Generic;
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

        // An amount with its thousands grouped.
        public static string MakeCurrencyString(double amount)
        {
            return amount.ToString("#,0.##");
        }

        private static readonly string[] Ones = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه", "ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        private static readonly string[] Tens = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };
        private static readonly string[] Hundreds = { "", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد" };
        private static readonly long[] ScaleValues = { 1000000000, 1000000, 1000 };
        private static readonly string[] ScaleNames = { " میلیارد", " میلیون", " هزار" };

        // A whole amount in Persian words, as 2500120: دو میلیون و پانصد هزار و صد و بیست.
        public static string NumberToWords(double amount)
        {
            long number = (long)amount;
            return number == 0 ? "صفر" : WholeToWords(number);
        }

        private static string WholeToWords(long number)
        {
            List<string> parts = new List<string>();
            for (int i = 0; i < ScaleValues.Length; i++)
            {
                if (number < ScaleValues[i])
                    continue;
                parts.Add(WholeToWords(number / ScaleValues[i]) + ScaleNames[i]);
                number %= ScaleValues[i];
            }
            if (number >= 100)
            {
                parts.Add(Hundreds[number / 100]);
                number %= 100;
            }
            if (number >= 20)
            {
                parts.Add(Tens[number / 10]);
                number %= 10;
            }
            if (number > 0)
                parts.Add(Ones[number]);
            return string.Join(" و ", parts);
        }

        // The text of an SMS: trimmed, its lines joined by spaces.
        public static string PrepareSmsText(string text)
        {
            return text.Replace("\r\n", " ").Replace('\n', ' ').Trim();
        }

        // Text with the Persian forms of yeh and keheh written as the Arabic ones, so that text
        // typed either way compares equal.
        public static string PersianToArabicString(string text)
        {
            return text.Replace('\u06CC', '\u064A').Replace('\u06A9', '\u0643');
        }
    }
}
