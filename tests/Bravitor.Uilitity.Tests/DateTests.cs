/*
 * Checks the date formatting, parsing, time-zone and timestamp helpers against one fixed moment, 1
 * May 2024 14:30. PinnedCultureAndZone sets the invariant culture and the America/New_York zone
 * before any test runs. As a result, local-time expectations built with ToLocalTime differ from
 * UTC, and the formats do not vary by machine. The last fact pins the parse family on blank and
 * malformed text: some helpers return null or the input, some return "" or a fallback, and some
 * throw.
 */
using Bravitor.Uilitity.Extensions;
using Bravitor.Uilitity.Extensions.Converts;
using Xunit;

namespace Bravitor.Uilitity.Tests;

public class DateTests
{
    private static readonly DateTime May1 = new DateTime(2024, 5, 1, 14, 30, 0);

    [Fact]
    public void FormatsDatesAndTimes()
    {
        var time = May1.AddSeconds(5);
        Assert.Equal("2024-05-01", time.ToOnlyDate());
        Assert.Equal("20240501", time.ToOnlyDate(false));
        Assert.Equal("14:30", time.ToHouseMinute());
        Assert.Equal("2024-05-01 14:30:05", time.ToStandardDateTime());
        Assert.Equal("2024-05-01 14:30", time.ToStandardDateTimeOnlyMinuter());
        Assert.Equal("202405011430", time.ToStandardDateTimeOnlyMinuter(false));
        var date = time.ToDateOnly();
        Assert.Equal(new DateOnly(2024, 5, 1), date);
        Assert.Equal("2024/05/01", date.ToStandardDateTime());
        Assert.Equal("20240501", date.ToStandardDateTime(false));
        Assert.Equal("2024-05-01", date.ToDateString());
    }

    [Fact]
    public void WritesEnglishDateAndTime()
    {
        // The date comes out as an abbreviated weekday, abbreviated month and a two-digit day. The
        // time uses a 12-hour clock with AM/PM, so 14:30 gives "2:30 PM".
        Assert.Equal("Wed, May 01, 2024", May1.GetEnglishDateWithOrdinal());
        Assert.Equal("2:30 PM", May1.GetEnglishTimeWithOrdinal());
    }

    [Fact]
    public void ConvertsTimeZonesAndTimestamps()
    {
        var utc = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // 1704067200 is the count of seconds from the Unix epoch to 2024-01-01 00:00 UTC. Passing
        // true switches to milliseconds, ×1000, and the reverse conversions yield local time.
        Assert.Equal(1704067200L, utc.ToTimestamp());
        Assert.Equal(1704067200000L, utc.ToTimestamp(true));
        Assert.Equal(utc.ToLocalTime(), 1704067200L.StampToDateTime());
        Assert.Equal(utc.ToLocalTime(), 1704067200000L.StampToDateTime(true));
        // Text without an offset is read as UTC. With +08:00, 08:00 is the same instant as
        // midnight UTC, so both strings give the same local time.
        Assert.Equal(utc.ToLocalTime(), "2024-01-01 00:00:00".UtcToLocalTime());
        Assert.Equal(utc.ToLocalTime(), "2024-01-01T08:00:00+08:00".UtcToLocalTime());
        // ToCstTime gives UTC+8: 00:00 UTC becomes 08:00. Passing the New York local equivalent
        // gives the same result, so the input's Kind is honoured.
        Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0), utc.ToCstTime());
        Assert.Equal(new DateTime(2024, 1, 1, 8, 0, 0), utc.ToLocalTime().ToCstTime());
    }

    [Fact]
    public void PutsATimeOfDayOnADate()
    {
        Assert.Equal(May1.AddSeconds(5), May1.Date.Concat("14:30:05", "HH:mm:ss"));
        // Blank time text throws InvalidOperationException rather than FormatException.
        Assert.Throws<InvalidOperationException>(() => May1.Date.Concat(" ", "HH:mm:ss"));
    }

    [Fact]
    public void ParsesDateText()
    {
        Assert.Equal(May1, "2024-05-01 14:30".ToDateTime());
        Assert.Equal(May1, "202405011430".ParseExact("yyyyMMddHHmm"));
        // With no flag the compact "yyyyMMdd" form parses; false takes the dashed form.
        Assert.Equal(May1.Date, "20240501".ParseDateOnly());
        Assert.Equal(May1.Date, "2024-05-01".ParseDateOnly(false));
        // ParseDateMinuteNoSplit takes the compact text, while ParseDateMinuteNoSplitToDateTime
        // takes the dashed "yyyy-MM-dd HH:mm" form.
        Assert.Equal(May1, "202405011430".ParseDateMinuteNoSplit());
        Assert.Equal(May1, "2024-05-01 14:30".ParseDateMinuteNoSplitToDateTime());
        Assert.Equal("2024-05-01 14:30", "202405011430".ParseDateMinuteNoSplitToString());
        Assert.Equal("01.05.2024", "20240501".ParseExactToString("yyyyMMdd", "dd.MM.yyyy"));
        Assert.Equal("2024-05-01", "20240501".ParseExactDateToString());
        Assert.Equal("2024-05-01 14:30", "202405011430".ParseExactDateMinuteToString());
        Assert.Equal(May1, "202405011430".ParseExactDateMinuteToDateTime());
        Assert.Equal(May1, "2024-05-01 14:30".ParseExactDateMinuteStandeToDateTime());
        Assert.Equal(May1, "2024-05-01 14:30:00".ParseExactDateStandeToDateTime());
        // The extra argument is a fallback. It is unused here because the text matches.
        Assert.Equal(May1, "2024-05-01 14:30:00".ParseExactDateStandeToDateTime(DateTime.MinValue));
        Assert.Equal("202405011430", "2024-05-01 14:30".ParseExactDateMinuteStandeToString());
    }

    [Fact]
    public void ParseExactFamilyOnBlankAndMalformedText()
    {
        // Blank text gives null, while text in the wrong layout throws FormatException.
        Assert.Null("  ".ParseExact("yyyyMMdd"));
        Assert.Throws<FormatException>(() => "2024-05-01".ParseExact("yyyyMMdd"));
        Assert.Throws<FormatException>(() => "2024-05-01".ParseExactDateMinuteToDateTime());
        Assert.Throws<InvalidOperationException>(() => "".ParseDateOnly());
        // The to-string variants return blank input unchanged. Non-blank text in the wrong layout
        // gives "" instead of throwing.
        Assert.Equal(" ", " ".ParseExactDateToString());
        Assert.Equal(" ", " ".ParseExactDateMinuteToString());
        Assert.Equal("", "2024-05-01".ParseExactDateMinuteToString());
        Assert.Equal("", "202405011430".ParseExactDateMinuteStandeToString());
        Assert.Equal(DateTime.MinValue, "2024-05-01".ParseExactDateStandeToDateTime(DateTime.MinValue));
    }
}
