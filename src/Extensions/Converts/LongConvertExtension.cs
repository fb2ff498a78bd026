/*
 * Turns Unix timestamps into local DateTime values, and narrows a long to an int.
 */
namespace Bravitor.Uilitity.Extensions.Converts;

public static class LongConvertExtension
{
    /// <summary>
    /// 时间戳转成时间格式
    /// </summary>
    public static DateTime StampToDateTime(this long timeStamp, bool isMilliseconds = false)
    {
        // Seconds are the default unit. Pass true for millisecond stamps, or the result lands far
        // in the future.
        if (isMilliseconds)
            return DateTimeOffset.FromUnixTimeMilliseconds(timeStamp).LocalDateTime;
        return DateTimeOffset.FromUnixTimeSeconds(timeStamp).LocalDateTime;
    }

    /// <summary>
    /// 安全转int32
    /// </summary>
    public static int ToInt(this long timeStamp) => Convert.ToInt32(timeStamp);
}
