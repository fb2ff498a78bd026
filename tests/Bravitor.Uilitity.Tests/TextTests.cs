/*
 * Covers string, bool, object and XML helpers, Unicode escaping, full-width folding, a file reader
 * and BZip2/GZip compression. Point is a small public class with a parameterless constructor,
 * which XmlSerializer requires, and CollectionTests reuses it. Several facts are followed by one
 * for blank, null or malformed input. That companion fact shows which helpers return a default and
 * which throw ArgumentNullException, FormatException or FileNotFoundException.
 */
using System.Text;
using System.Xml.Serialization;
using Bravitor.Uilitity.Extensions;
using Bravitor.Uilitity.Extensions.Converts;
using Xunit;

namespace Bravitor.Uilitity.Tests;

public class TextTests
{
    public class Point
    {
        public int X { get; set; }
        public string Name { get; set; }
    }

    [Fact]
    public void WritesBoolAsText()
    {
        Assert.Equal("yes", true.ToString("yes", "no"));
        Assert.Equal("no", false.ToString("yes", "no"));
        Assert.Equal("启用", true.ToEnableString());
        Assert.Equal("禁用", false.ToEnableString());
    }

    [Fact]
    public void EscapesAndUnescapesUnicode()
    {
        Assert.Equal("\\u4e2d\\u0061", "中a".ToUnicode());
        Assert.Equal("中a", "\\u4e2d\\u0061".ToGB2312());
        Assert.Equal("中", "x\\u4E2Dy".ToGB2312());
        Assert.Equal("😀", "😀".ToUnicode().ToGB2312());
        Assert.Throws<FormatException>(() => "\\uzz2d".ToGB2312());
    }

    [Fact]
    public void SerializesAndDeserializesXml()
    {
        var xml = new Point { X = 3, Name = "点" }.XmlSerialize();
        // By default the output starts with a UTF-8 declaration and includes the xsi namespace. A
        // namespace set holding only XmlQualifiedName.Empty removes every xmlns.
        Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
        Assert.Contains("xmlns:xsi=", xml);
        var back = xml.XmlDeserialize<Point>(Encoding.UTF8);
        Assert.Equal((3, "点"), (back.X, back.Name));

        var none = new XmlSerializerNamespaces(new[] { System.Xml.XmlQualifiedName.Empty });
        Assert.DoesNotContain("xmlns", new Point().XmlSerialize(none));
        // Encoding.Unicode is declared as utf-16, and the same encoding is passed again to read
        // the text back.
        var utf16 = new Point { X = 4 }.XmlSerialize(Encoding.Unicode);
        Assert.Contains("encoding=\"utf-16\"", utf16);
        Assert.Equal(4, utf16.XmlDeserialize<Point>(Encoding.Unicode).X);
        Assert.Contains("<X>5</X>", new Point { X = 5 }.XmlSerialize(Encoding.UTF8, none));
    }

    [Fact]
    public void XmlRefusesMissingArguments()
    {
        Assert.Throws<ArgumentNullException>(() => ((object)null).XmlSerialize());
        Assert.Throws<ArgumentNullException>(() => new Point().XmlSerialize((Encoding)null));
        // Empty XML text counts as a missing argument, just like a null encoding.
        Assert.Throws<ArgumentNullException>(() => "".XmlDeserialize<Point>(Encoding.UTF8));
        Assert.Throws<ArgumentNullException>(() => "<Point/>".XmlDeserialize<Point>(null));
    }

    [Fact]
    public void ChecksObjects()
    {
        object none = null;
        Assert.True(none.IsNull());
        Assert.True(new object().IsNotNull());
        Assert.Equal(12, "12".ToIntNull());
        Assert.Null("x".ToIntNull());
        // A null object gives 0 rather than null, while an unparsable string gives null.
        Assert.Equal(0, none.ToIntNull());
        // "TRUE" parses regardless of case, but "yes" is not a boolean and gives null.
        Assert.True("TRUE".ToBooleanNull());
        Assert.Null("yes".ToBooleanNull());
        Assert.Equal("", none.ToStringEmpty());
        Assert.Equal("5", 5.ToStringEmpty());
    }

    [Fact]
    public void HelpsWithStrings()
    {
        Assert.True(" ".IsNullOrWhiteSpace());
        Assert.True("a".IsNotNullOrWhiteSpace());
        Assert.True("".IsNullOrEmpty());
        // " " counts as not empty even though it is whitespace.
        Assert.True(" ".IsNotNullOrEmpty());
        Assert.Equal("ab", new[] { "a", "b" }.ToConcat());
        Assert.Equal(1L, new Guid("00000001-0000-0000-0000-000000000000").ToLongID());
        Assert.True("ABC".EqualsIgnoreCase("abc"));
        Assert.Equal(new List<string> { "a", "b", "c" }, "a,b,c".SplitToList(","));
        Assert.Equal("a", "a,b,c".GetSplitFirst(","));
        Assert.Equal("c", "a,b,c".GetSplitLast(","));
        Assert.Equal("a-b", new List<string> { "a", "b" }.Join("-"));
        // ToStringEmpty also trims, so "  x " becomes "x".
        Assert.Equal("x", "  x ".ToStringEmpty());
        // ToArray splits on commas without trimming the pieces, and empty text gives one empty
        // item.
        Assert.Equal(new[] { "a", " b" }, "a, b".ToArray());
        // Only empty text takes the default; a single space is kept, as the blank-input fact
        // shows.
        Assert.Equal("d", "".ToDefaultValue("d"));
    }

    [Fact]
    public void StringHelpersOnBlankInput()
    {
        Assert.Empty(" ".SplitToList(","));
        Assert.Null("".GetSplitFirst(","));
        Assert.Equal("", ((List<string>)null).Join("-"));
        // A null separator just concatenates the items.
        Assert.Equal("ab", new List<string> { "a", "b" }.Join(null));
        Assert.Equal("", ((string)null).ToStringEmpty());
        Assert.Equal(" ", " ".ToDefaultValue("d"));
        Assert.False("a".EqualsIgnoreCase(null));
        Assert.Equal(new[] { "" }, "".ToArray());
    }

    [Fact]
    public async Task ReadsAFilesText()
    {
        var name = $"content-{Guid.NewGuid():N}.txt";
        // The file is written beside the test assembly, and reading it back by bare name shows
        // GetFileContent looks there.
        var path = Path.Combine(AppContext.BaseDirectory, name);
        await File.WriteAllTextAsync(path, "a b\r\nc\n");
        try
        {
            Assert.Equal("a b\r\nc\n", await name.GetFileContent());
            // Passing true strips spaces and "\r" but keeps "\n": "a b\r\nc\n" becomes "abc\n".
            Assert.Equal("abc\n", await name.GetFileContent(true));
        }
        finally
        {
            File.Delete(path);
        }
        // Once the file is deleted, the same name throws FileNotFoundException.
        await Assert.ThrowsAsync<FileNotFoundException>(() => name.GetFileContent());
    }

    [Fact]
    public void TurnsFullWidthIntoHalfWidth()
    {
        // Full-width letters, digits, punctuation and the ideographic space fold to ASCII; "中" has
        // no half-width form and stays.
        Assert.Equal("AB 1!~中", "ＡＢ　１！～中".ToDBC());
        Assert.Equal("AB 1!~中", "ＡＢ　１！～中".ConvertFullWidthToHalfWidth());
    }

    [Fact]
    public void CompressesWithBZip2()
    {
        var zipped = "压缩 text".BZipCompress();
        Assert.Equal("压缩 text", zipped.BZipDeCompress());
        // Empty text maps to empty text in both directions.
        Assert.Equal("", "".BZipCompress());
        Assert.Equal("", "".BZipDeCompress());
    }

    [Fact]
    public void CompressesWithGZip()
    {
        var zipped = "压缩 text".GZipCompress();
        // The result is Base64 whose first two bytes are the gzip magic number 0x1f 0x8b.
        Assert.Equal(new byte[] { 0x1f, 0x8b }, Convert.FromBase64String(zipped)[..2]);
        Assert.Equal("压缩 text", zipped.GZipDecompress());
    }

    [Fact]
    public void DecompressingTextThatIsNotBase64Throws()
    {
        // Text that is not Base64 fails while decoding, before any decompression.
        Assert.Throws<FormatException>(() => "not base64!".BZipDeCompress());
        Assert.Throws<FormatException>(() => "not base64!".GZipDecompress());
    }
}
