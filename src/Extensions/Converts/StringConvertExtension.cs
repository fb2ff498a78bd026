/*
 * Parses strings into numbers and dates. Try methods return the caller's default on failure, while
 * the plain To methods let Convert throw. The date helpers go through ParseExact, which gives null
 * for blank input and otherwise parses the exact format with the current culture. Helpers that
 * unwrap its result with .Value throw on blank input. The string-returning helpers echo blank
 * input back, and some of them return an empty string when parsing fails.
 */
namespace Bravitor.Uilitity.Extensions.Converts;
public static  class StringConvertExtension
{
    /// <summary>
    /// 安全转int32
    /// </summary>
    public static int TryToInt32(this string str, int defaultValue = 0)
    {
        // The integer style is used, so "12.5" or "1,000" give defaultValue.
        if (int.TryParse(str, out int value))
        {
            return value;
        }
        else
        {
            return defaultValue;
        }
    }
    /// <summary>
    /// 安全转long
    /// </summary>
    public static long ToInt64(this string str) => Convert.ToInt64(str);
    /// <summary>
    /// 安全转int32
    /// </summary>
    public static int ToInt32(this string str) => Convert.ToInt32(str);

    public static double ToDouble(this string str) => Convert.ToDouble(str);
    /// <summary>
    /// 安全转long
    /// </summary>
    public static long TryToInt64(this string str, long defaultValue = 0)
    {
        if (long.TryParse(str, out long value))
        {
            return value;
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Convert.ToDateTime returns DateTime.MinValue for null, and parses other text with the
    /// current culture.
    /// </summary>
    public static DateTime ToDateTime(this string str) => Convert.ToDateTime(str);

    public static decimal TryToDecimal(this string str, decimal defaultValue = 0)
    {
        if (decimal.TryParse(str, out decimal value))
        {
            return value;
        }
        else
        {
            return defaultValue;
        }
    }

    public static float TryToFloat(this string str, float defaultValue = 0)
    {
        if (float.TryParse(str, out float value))
        {
            return value;
        }
        else
        {
            return defaultValue;
        }
    }

    public static double TryToDouble(this string str, double defaultValue = 0)
    {
        if (double.TryParse(str, out double value))
        {
            return value;
        }
        else
        {
            return defaultValue;
        }
    }

    public static string[] ToArray(this string str)
    {
        // Empty entries are kept, so "a,,b" gives three items and "" gives one empty item; a null
        // string throws.
        return str.Split(",");
    }

    /// <summary>
    /// 转换成时间
    /// </summary>
    public static DateTime ParseDateOnly(this string date, bool noSplit = true)
    {
        // noSplit defaults to true, so "20220904" is expected unless false is passed for
        // "2022-09-04".
        if (noSplit)
        {
            // .Value throws InvalidOperationException when ParseExact returns null for blank
            // input.
            return ParseExact(date, "yyyyMMdd")!.Value;
        }
        return ParseExact(date, "yyyy-MM-dd")!.Value;
    }

    public static DateTime ParseDateMinuteNoSplit(this string date)
    {
        return ParseExact(date, "yyyyMMddHHmm")!.Value;
    }

    public static DateTime ParseDateMinuteNoSplitToDateTime(this string date)
    {
        return ParseExact(date, "yyyy-MM-dd HH:mm")!.Value;
    }

    public static string ParseDateMinuteNoSplitToString(this string date)
    {
        // For example, "202209041530" becomes "2022-09-04 15:30".
        var time=ParseExact(date, "yyyyMMddHHmm")!.Value;
        return time.ToString("yyyy-MM-dd HH:mm");
    }

    public static DateTime? ParseExact(this string date, string formart)
    {
        // When IsNullOrWhiteSpace holds, null is returned instead of parsing; the string-returning
        // helpers rely on this to hand blank input back unchanged.
        if (date.IsNullOrWhiteSpace())
        {
            return null;
        }
        // Malformed text throws FormatException. The ':' in a format is the current culture's time
        // separator.
        return DateTime.ParseExact(date, formart, System.Globalization.CultureInfo.CurrentCulture);
    }

    public static string ParseExactToString(this string date, string formart, string toFormat)
    {
        var parseDateTime = ParseExact(date, formart);
        if (parseDateTime.HasValue)
        {
            return parseDateTime.Value.ToString(toFormat);
        }
        // Blank input comes back unchanged, but malformed input still throws FormatException from
        // ParseExact.
        return date;
    }

    public static string ParseExactDateToString(this string date)
    {
        var parseDateTime = ParseExact(date, "yyyyMMdd");
        if (parseDateTime.HasValue)
        {
            return parseDateTime.Value.ToString("yyyy-MM-dd");
        }
        return date;
    }

    public static string ParseExactDateMinuteToString(this string date)
    {
        // Unlike ParseExactDateToString, malformed input gives an empty string here, while blank
        // input still comes back as given.
        try
        {
            var parseDateTime = ParseExact(date, "yyyyMMddHHmm");
            if (parseDateTime.HasValue)
            {
                return parseDateTime.Value.ToString("yyyy-MM-dd HH:mm");
            }
            return date;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

   

    public static DateTime ParseExactDateMinuteToDateTime(this string date)
    {
        try
        {
            // Blank input makes .Value throw InvalidOperationException, and malformed input throws
            // FormatException; both reach the caller.
            var parseDateTime = ParseExact(date, "yyyyMMddHHmm");
            return parseDateTime!.Value;
        }
        catch (Exception ex)
        {

            throw ex;
        }
    }

    public static DateTime ParseExactDateMinuteStandeToDateTime(this string date)
    {
        try
        {
            var parseDateTime = ParseExact(date, "yyyy-MM-dd HH:mm");
            return parseDateTime!.Value;
        }
        catch (Exception ex)
        {

            throw ex;
        }
    }

    public static DateTime ParseExactDateStandeToDateTime(this string date)
    {
        try
        {
            var parseDateTime = ParseExact(date, "yyyy-MM-dd HH:mm:ss");
            return parseDateTime!.Value;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    public static DateTime ParseExactDateStandeToDateTime(this string date,DateTime replaceTime)
    {
        try
        {
            // Any failure gives replaceTime. For example, "2022-09-04 15:30", which has no
            // seconds, returns replaceTime.
            var parseDateTime = ParseExact(date, "yyyy-MM-dd HH:mm:ss");
            return parseDateTime!.Value;
        }
        catch (Exception)
        {
            return replaceTime;
        }
    }

    public static string ParseExactDateMinuteStandeToString(this string date)
    {
        try
        {
            var parseDateTime = ParseExact(date, "yyyy-MM-dd HH:mm");
            if (parseDateTime.HasValue)
            {
                // This is the reverse of ParseDateMinuteNoSplitToString: "2022-09-04 15:30"
                // becomes "202209041530".
                return parseDateTime.Value.ToString("yyyyMMddHHmm");
            }
            return date;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    public static string ToDefaultValue(this string str, string defaultValue)
    {
        return str.IsNullOrEmpty() ? defaultValue : str;
    }
}
