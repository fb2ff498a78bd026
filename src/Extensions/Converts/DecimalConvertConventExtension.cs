namespace Bravitor.Uilitity.Extensions.Converts;

/// <summary>
/// Convert.ToInt32 rounds half to even and throws OverflowException outside the int range;
/// defaultValue is never used.
/// </summary>
public static class DecimalConvertConventExtension
{
    /// <summary>
    /// 安全转int32
    /// </summary>
    public static int ToInt32(this decimal amount, int defaultValue = 0) => Convert.ToInt32(amount);

    public static string YuanToFen(this decimal yuan)
    {
        // Decimal scale is kept, so 12.3 gives "1230.0" and 12.345 gives "1234.500".
        return (yuan * 100).ToString();
    }

    public static int YuanToFenInt(this decimal yuan)
    {
        // Sub-fen digits are rounded half to even by ToInt32: 0.125 yuan gives 12 fen, 0.135 gives
        // 14.
        decimal intfen = yuan*100;
        return intfen.ToInt32();
    }
}
