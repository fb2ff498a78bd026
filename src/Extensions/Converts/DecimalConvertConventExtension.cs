namespace Bravitor.Uilitity.Extensions.Converts;

/// <summary>
/// Convert.ToInt32 rounds half to even; outside the int range ToInt32 returns defaultValue.
/// </summary>
public static class DecimalConvertConventExtension
{
    /// <summary>
    /// 安全转int32
    /// </summary>
    public static int ToInt32(this decimal amount, int defaultValue = 0)
    {
        try
        {
            return Convert.ToInt32(amount);
        }
        catch (OverflowException)
        {
            return defaultValue;
        }
    }

    public static string YuanToFen(this decimal yuan)
    {
        // Rounded half to even to whole fen, as YuanToFenInt does, so 12.3 gives "1230" and 12.345
        // gives "1234".
        return Math.Round(yuan * 100).ToString();
    }

    public static int YuanToFenInt(this decimal yuan)
    {
        // Sub-fen digits are rounded half to even by ToInt32: 0.125 yuan gives 12 fen, 0.135 gives
        // 14. Amounts beyond the int range give ToInt32's default, 0.
        return (yuan * 100).ToInt32();
    }
}
