/*
 * Provides a null-safe emptiness check and an ordinal, case-insensitive lookup for sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace velnovio.Infrastructure.Common.Standard.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        public static bool ContainsIgnoreCase(this IEnumerable<string> source, string value)
        {
            // A null value matches a null element, and a null source throws from Any.
            return source.Any(x => string.Equals(x, value, StringComparison.OrdinalIgnoreCase));
        }
    }
}
