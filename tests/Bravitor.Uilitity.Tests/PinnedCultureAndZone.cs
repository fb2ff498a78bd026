using System.Globalization;
using System.Runtime.CompilerServices;

namespace Bravitor.Uilitity.Tests;

// The library formats and parses with the current culture and converts with the local zone; the tests pin
// both so that they pass on any machine, with a zone away from UTC so that a wrong shift shows.
static class PinnedCultureAndZone
{
    [ModuleInitializer]
    internal static void Pin()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Environment.SetEnvironmentVariable("TZ", "America/New_York");
        TimeZoneInfo.ClearCachedData();
    }
}
