using System.Globalization;
using System.Runtime.CompilerServices;

namespace Bravitor.Uilitity.Tests;

// The library formats and parses with the current culture; the tests pin it so that they pass on any machine.
static class InvariantCulture
{
    [ModuleInitializer]
    internal static void Pin() => CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
}
