/*
 * Provides argument guards that throw ArgumentNullException with the given parameter name.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Helpers
{
    public static class GuardExtensions
    {
        public static void ThrowIfNull(this object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        /// <summary>
        /// An empty string also throws ArgumentNullException, while a whitespace-only string
        /// passes.
        /// </summary>
        public static void ThrowIfNullOrEmpty(this string value, string name)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
