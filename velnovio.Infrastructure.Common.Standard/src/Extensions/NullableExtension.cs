/*
 * Unwraps a nullable value with null giving the type's default, so a null int? gives 0.
 */
namespace velnovio.Infrastructure.Common.Standard.Extensions
{
    public static class NullableExtension
    {
        public static T ToValueOrDefault<T>(this T? value) where T : struct
        {
            return value ?? default(T);
        }
    }
}
