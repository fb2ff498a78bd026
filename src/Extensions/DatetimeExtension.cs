using NodaTime;
using System;
using System.Globalization;

namespace Bravitor.Uilitity.Extensions
{
    public static class DatetimeExtension
    {
        /// <summary>
        /// 转Cst的北京,上海时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime ToCstTime(this DateTime time)
        {
            // The instant of time (taken as UTC) in Asia/Shanghai, as a DateTime of Unspecified kind.
            var instant = Instant.FromDateTimeUtc(time.ToUniversalTime());
            var beijingTimeZone = DateTimeZoneProviders.Tzdb["Asia/Shanghai"];
            return instant.InZone(beijingTimeZone).ToDateTimeUnspecified();
        }

        public static string GetEnglishDateWithOrdinal(this DateTime date)
        {
            // Invariant culture keeps the weekday and month abbreviations in English whatever the
            // server culture is.
            return date.ToString("ddd, MMM dd, yyyy", CultureInfo.InvariantCulture);
        }

        public static string GetEnglishTimeWithOrdinal(this DateTime date)
        {
            // "h:mm tt" gives the hour, the minutes and AM/PM, so 14:30 becomes "2:30 PM".
            return date.ToString("h:mm tt", CultureInfo.InvariantCulture);
        }
    }
}
