/*
 * Returns a sequence's first element, or a fresh TSource when the sequence is empty or the first
 * element is null.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bravitor.Uilitity.Extensions
{
    public static class EnumerableExtension
    {
        public static TSource FirstOrNewObject<TSource>(this IEnumerable<TSource> source) where TSource : new()
        {
            // The source is enumerated up to twice.
            if (source.FirstOrDefault() == null)
            {

                return new TSource();
            }
            else
            {
                return source.FirstOrDefault();
            }
        }
    }
}
