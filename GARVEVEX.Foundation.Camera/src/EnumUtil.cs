using System;
using System.Collections.Generic;
using System.Linq;

namespace GARVEVEX.Foundation.Camera
{
    /// <summary>
    /// Small enum helpers shared by the camera code, used here to seed one list per key metric.
    /// </summary>
    public static class EnumUtil
    {
        /// <summary>
        /// Gets the values of the specified <typeparamref name="T"/>.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{T}"/> of the enum values.</returns>
        /// <typeparam name="T">The enum type.</typeparam>
        public static IEnumerable<T> GetValues<T>()
        {
            // Enum.GetValues returns an untyped array, so Cast gives a typed sequence in
            // declaration order.
            return Enum.GetValues(typeof(T)).Cast<T>();
        }
    }
}
