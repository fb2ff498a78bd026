/*
 * Formats a DateOnly as year-month-day text, either with separators or as compact digits, or
 * hyphenated.
 */
using System;

namespace Bravitor.Uilitity.Extensions.Converts
{
    public static class DateOnlyConvertExtension
    {
        public static string ToStandardDateTime(this DateOnly time, bool hasSplit = true)
        {
            // The "/" in this format is the current culture's date separator, so some cultures
            // print another character; the compact form is always eight digits.
            if (hasSplit)
            {
                return time.ToString("yyyy/MM/dd");
            }
            else
            {
                return time.ToString("yyyyMMdd");
            }
        }

        public static string ToDateString(this DateOnly dateTime) => dateTime.ToString("yyyy-MM-dd");
    }
}
