/*
 * Pins the numeric helpers: BD-09/GCJ-02 coordinate conversion, yuan–fen money conversion, general
 * parsing and conversion, and random numbers in a range. Try-style conversions are checked on good
 * input and on input that makes them return a supplied default. The plain conversions are shown to
 * throw FormatException or OverflowException instead.
 */
using Bravitor.Uilitity.Extensions;
using Bravitor.Uilitity.Extensions.Converts;
using Xunit;

namespace Bravitor.Uilitity.Tests;

public class NumberTests
{
    [Fact]
    public void ConvertsBetweenBD09AndGCJ02()
    {
        var (bdLon, bdLat) = CoordinateConverter.GCJ02ToBD09(116.39762, 39.90894);
        Assert.Equal(116.404, bdLon, 3);
        Assert.Equal(39.915, bdLat, 3);
        // Converting back recovers the original to five decimal places, so the two directions
        // invert each other to about 1e-5 degrees.
        var (lng, lat) = CoordinateConverter.BD09ToGCJ02(bdLon, bdLat);
        Assert.Equal(116.39762, lng, 5);
        Assert.Equal(39.90894, lat, 5);
    }

    [Fact]
    public void ConvertsYuanAndFen()
    {
        Assert.Equal("1230", 12.3m.YuanToFen());
        Assert.Equal(1230, 12.3m.YuanToFenInt());
        // 0.125 yuan is 12.5 fen, which comes out as 12, so a half fen is not rounded up here.
        Assert.Equal(12, 0.125m.YuanToFenInt());
        // The string forms run the other way: "12345" fen ÷ 100 gives "123.45", and "12.3" yuan ×
        // 100 gives 1230.
        Assert.Equal("123.45", "12345".FenToYuan());
        Assert.Equal(1230, "12.3".YuanToFen());
    }

    [Fact]
    public void ConvertsNumbers()
    {
        // 2.6 becomes 3, so this conversion rounds rather than truncates.
        Assert.Equal(3, 2.6m.ToInt32());
        Assert.Equal(42, 42L.ToInt());
        Assert.True(5.ToBool());
        Assert.False(0.ToBool());
        Assert.Equal(12, "12".TryToInt32());
        Assert.Equal(12L, "12".TryToInt64());
        Assert.Equal(1.5m, "1.5".TryToDecimal());
        Assert.Equal(1.5f, "1.5".TryToFloat());
        Assert.Equal(1.5, "1.5".TryToDouble());
        Assert.Equal(12, "12".ToInt32());
        Assert.Equal(12L, "12".ToInt64());
        Assert.Equal(1.5, "1.5".ToDouble());
    }

    [Fact]
    public void TryConversionsFallBackAndPlainOnesThrow()
    {
        // The thousands separator is rejected, and 3,000,000,000 exceeds int.MaxValue. Both return
        // the default instead of throwing.
        Assert.Equal(-1, "1,000".TryToInt32(-1));
        Assert.Equal(-1, 3000000000m.ToInt32(-1));
        Assert.Equal(-1L, "".TryToInt64(-1));
        Assert.Equal(2m, "abc".TryToDecimal(2m));
        Assert.Equal(2f, "abc".TryToFloat(2f));
        Assert.Equal(2.0, "abc".TryToDouble(2f));
        Assert.Throws<FormatException>(() => "abc".ToInt32());
        Assert.Throws<OverflowException>(() => long.MaxValue.ToInt());
    }

    [Fact]
    public void GivesRandomNumbersInARange()
    {
        // The upper bound is exclusive: (5, 6) can only give 5, and (1, 3) gives 1 or 2. A
        // reversed range throws.
        Assert.Equal("5", (5, 6).GetRandom());
        Assert.InRange((1, 3).GetIntRandom(), 1, 2);
        Assert.Throws<ArgumentOutOfRangeException>(() => (3, 1).GetIntRandom());
    }
}
