/*
 * Compares two doubles by an absolute tolerance.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Extensions
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// Equality within double precision.
        /// </summary>
        public static bool EqualsTo(this double value, double other)
        {
            // double.Epsilon is the smallest positive double, so the tolerance is about 4.9e-322.
            // NaN never compares equal.
            return Math.Abs(value - other) < double.Epsilon * 100;
        }
    }
}
