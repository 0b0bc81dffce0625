/*
 * Shuffles a sequence by sorting on a fresh Guid per element; deferred, so each enumeration
 * reorders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mystic.Utility
{
    public static class IEnumerableExtensions
    {
        public static IEnumerable<T> Randomize<T>(this IEnumerable<T> source)
        {
            return source.OrderBy(s => Guid.NewGuid());
        }
    }
}
