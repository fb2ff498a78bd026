/*
 * Exercises the library's collection, enum and threading helpers through xUnit facts. Color is
 * built so that Red has a Description and a display-name attribute and Blue has neither, which
 * lets each enum helper be checked on both its attribute path and its fallback path. Wide is
 * backed by long to show ToKeyValuePair's cast failing. TextTests.Point is reused as a plain class
 * with a parameterless constructor.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using Bravitor.Uilitity.CustomType;
using Bravitor.Uilitity.Extensions;
using Bravitor.Uilitity.Helper;
using Xunit;

namespace Bravitor.Uilitity.Tests;

/// <summary>
/// Only fields can carry this attribute, and enum members are fields. The Red assertion shows
/// GetDisplayName accepts a DisplayNameAttribute subclass.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class FieldDisplayNameAttribute : DisplayNameAttribute
{
    public FieldDisplayNameAttribute(string displayName) : base(displayName) { }
}

public enum Color
{
    [Description("红色")]
    [FieldDisplayName("Red")]
    Red = 1,
    Blue = 2,
}

public enum Wide : long { Big = 1 }

public class CollectionTests
{
    [Fact]
    public void WrapsItemsAsKeyValuePairs()
    {
        var (key, value) = new BravitorKeyValuePair<string, int>("k", 7);
        Assert.Equal(("k", 7), (key, value));
        // Each list item becomes a key. The value is left as its default, which is null for a
        // reference type like List<int>.
        var pairs = new List<string> { "a", "b" }.ParseWapperDictionary<string, List<int>>();
        Assert.Equal(new[] { "a", "b" }, pairs.Select(p => p.Key));
        Assert.All(pairs, p => Assert.Null(p.Value));
    }

    [Fact]
    public void NamesEnumValues()
    {
        Assert.Equal("红色", Color.Red.GetDescription());
        Assert.Equal("Red", Color.Red.GetDisplayName());
        Assert.Equal(2, Color.Blue.ToInt());
        // Although it is called on Blue, the result lists both members of Color in declaration
        // order. Each entry pairs the description or name with the numeric value, so the receiver
        // only picks the enum type.
        Assert.Equal(new[] { new KeyValuePair<string, int>("红色", 1), new KeyValuePair<string, int>("Blue", 2) },
            Color.Blue.ToKeyValuePair());
    }

    [Fact]
    public void EnumNamesFallBack()
    {
        Assert.Equal("Blue", Color.Blue.GetDescription());
        // The fallbacks differ. A null enum gives the fixed text "未知", an undefined value (9)
        // gives the supplied default, and a missing display name gives "".
        Assert.Equal("未知", ((Enum)null).GetDescription());
        Assert.Equal("none", ((Color)9).GetDescription("none"));
        Assert.Equal("", Color.Blue.GetDisplayName());
        // A long-backed enum throws InvalidCastException, so ToKeyValuePair only handles
        // int-compatible enums.
        Assert.Throws<InvalidCastException>(() => Wide.Big.ToKeyValuePair());
    }

    [Fact]
    public void GivesFirstItemOrANewOne()
    {
        var first = new TextTests.Point { X = 1 };
        Assert.Same(first, new List<TextTests.Point> { first }.FirstOrNewObject());
        Assert.NotNull(new List<TextTests.Point>().FirstOrNewObject());
        // Only non-null is asserted here. The test does not pin whether a leading null yields a
        // new object or the later item.
        Assert.NotNull(new List<TextTests.Point> { null, first }.FirstOrNewObject());
    }

    [Fact]
    public void HelpsWithLists()
    {
        var list = new List<string> { "a", "b", "a", " " };
        Assert.Same(list, list.DefaultList());
        Assert.Empty(((List<string>)null).DefaultList());
        Assert.True(((List<string>)null).IsEmpty());
        Assert.True(list.IsNotEmpty());
        Assert.Equal("a|b|a| ", list.JoinSplit("|"));
        Assert.Equal("a|b|a| ", list.AsEnumerable().JoinSplit("|"));
        // The duplicate "a" and the whitespace-only " " are dropped: a, b, a, " " gives "a,b".
        Assert.Equal("a,b", list.DistinctJoinSplit(","));
        // With two separators, items are first split on "," and the distinct pieces are joined
        // with ";". So "a,b" and "b" become a, b, b, and then "a;b".
        Assert.Equal("a;b", new[] { "a,b", "b" }.DistinctJoinSplit(",", ";"));
    }

    [Fact]
    public void DistinctJoinSplitOfNothingIsEmpty()
    {
        Assert.Equal("", new string[0].DistinctJoinSplit(","));
        Assert.Equal("", new[] { " " }.DistinctJoinSplit(",", ";"));
    }

    [Fact]
    public async Task RunsAListsItemsInParallel()
    {
        var ran = 0;
        // Interlocked is needed because the two Action items may run on different threads at the
        // same time.
        Action step = () => Interlocked.Increment(ref ran);
        var later = Task.Delay(50).ContinueWith(_ => Interlocked.Increment(ref ran));
        // The list mixes Action and Task objects. ran reaching 3 proves the awaited call waited
        // for the delayed task as well as running both actions.
        await new List<object> { step, step, later }.ParallelExcute();
        Assert.Equal(3, ran);
    }

    [Fact]
    public void SplitsWorkOverThreads()
    {
        var slices = new ConcurrentBag<List<int>>();
        ThreadHelper.StartRunThread(3, Enumerable.Range(1, 10).ToList(), slices.Add);
        // ConcurrentBag keeps no order, so the slice sizes are sorted before comparing. Sizes 4, 4
        // and 2 fit slices of ceil(10/3) = 4 with a remainder of 2.
        Assert.Equal(new[] { 2, 4, 4 }, slices.Select(s => s.Count).OrderBy(c => c));
        Assert.Equal(Enumerable.Range(1, 10), slices.SelectMany(s => s).OrderBy(i => i));
    }
}
