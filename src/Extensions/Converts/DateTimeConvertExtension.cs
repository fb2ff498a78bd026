using System.Globalization;

namespace Bravitor.Uilitity.Extensions.Converts;

/// <summary>
/// Formatting helpers use the current culture's calendar for the digits; only the separators here
/// are fixed.
/// </summary>
public static class DateTimeConvertExtension
{
    /// <summary>
    /// 转中国只有年月日格式的时间
    /// </summary>
    /// <param name="time"></param>
    /// <param name="horizontalLine">
    /// 是否带横线 
    ///  true (默认) ，2022-09-04
    ///  fale，20220904
    /// </param>
    /// <returns>
    /// 返回格式
    /// true ，2022-09-04
    /// false，20220904
    /// </returns>
    public static string ToOnlyDate(this DateTime time, bool horizontalLine = true)
    {
        if (horizontalLine)
        {
            return time.ToString("yyyy-MM-dd");
        }
        return time.ToString("yyyyMMdd");
    }

    /// <summary>
    /// 格式时间点
    /// </summary>
    /// <param name="time">日期时间</param>
    /// <returns>HH:mm</returns>
    public static string ToHouseMinute(this DateTime time)
    {
        return time.ToString("HH:mm");
    }

    /// <summary>
    /// 返回格式 yyyy-MM-dd HH:mm:ss
    /// </summary>
    /// <param name="time"></param>
    /// <returns>yyyy-MM-dd HH:mm:ss</returns>
    public static string ToStandardDateTime(this DateTime time)
    {
        return time.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// 返回格式 yyyy-MM-dd HH:mm
    /// </summary>
    /// <param name="time"></param>
    /// <returns>
    ///  true (默认) yyyy-MM-dd HH:mm
    ///  false yyyyMMddHHmm
    /// </returns>
    public static string ToStandardDateTimeOnlyMinuter(this DateTime time, bool horizontalLine = true)
    {
        if (horizontalLine)
        {
            return time.ToString("yyyy-MM-dd HH:mm");
        }
        return time.ToString("yyyyMMddHHmm");
    }

    /// <summary>
    /// UTC时间转本地时间
    /// </summary>
    /// <param name="time">UTC时间</param>
    public static DateTime UtcToLocalTime(this string time)
    {
        // Text without a zone is taken as UTC; a zone marker or offset in the text is honoured.
        var utcTime = DateTime.Parse(time, null, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        // 返回转换成当地时间
        return utcTime.ToLocalTime();
    }

    /// <summary>
    /// 时间转时间戳
    /// </summary>
    public static long ToTimestamp(this DateTime time, bool isMilliseconds = false)
    {
        // DateTimeOffset reads the Kind: Unspecified and Local values are taken as local time, Utc
        // as UTC.
        if (isMilliseconds)
            return new DateTimeOffset(time).ToUnixTimeMilliseconds();
        return new DateTimeOffset(time).ToUnixTimeSeconds();
    }

    public static DateTime Concat(this DateTime date, string time, string timeFormat)
    {
        // A null or blank time yields null here, so t.Value then throws InvalidOperationException.
        DateTime? t = time.ParseExact(timeFormat);
        // Only hour, minute and second are added, to whatever time of day date already carries;
        // fractions of a second in time are dropped.
        return date.Add(new TimeSpan(t.Value.Hour, t.Value.Minute, t.Value.Second));
    }

    /// <summary>
    /// Time of day is discarded.
    /// </summary>
    public static DateOnly ToDateOnly(this DateTime dateTime) => new DateOnly(dateTime.Year, dateTime.Month, dateTime.Day);
}
