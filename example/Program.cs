// Usage: dotnet run --project example -- TEXT [BD09_LONGITUDE BD09_LATITUDE]
using System.Globalization;
using Bravitor.Uilitity.Extensions;
using Bravitor.Uilitity.Extensions.Converts;

// With no text argument the usage line is printed and exit code 1 is returned; this branch is the
// only nonzero exit.
if (args.Length == 0)
{
    Console.WriteLine("Usage: dotnet run --project example -- TEXT [BD09_LONGITUDE BD09_LATITUDE]");
    return 1;
}

var text = args[0];
var halfWidth = text.ToDBC();
Console.WriteLine($"half-width: {halfWidth}");
Console.WriteLine($"unicode escapes: {halfWidth.ToUnicode()}");

// The compressed form is Base64 text, so it can be printed directly and passed back to
// GZipDecompress.
var zipped = text.GZipCompress();
Console.WriteLine($"gzip: {zipped}");
Console.WriteLine($"gunzip: {zipped.GZipDecompress()}");

// The coordinate step runs only when both the longitude and the latitude follow the text. Parsing
// and printing use the invariant culture, so "116.4" reads and prints the same on any machine.
if (args.Length >= 3)
{
    var (lng, lat) = CoordinateConverter.BD09ToGCJ02(
        double.Parse(args[1], CultureInfo.InvariantCulture), double.Parse(args[2], CultureInfo.InvariantCulture));
    Console.WriteLine(FormattableString.Invariant($"GCJ-02: {lng:F6}, {lat:F6}"));
}
return 0;
