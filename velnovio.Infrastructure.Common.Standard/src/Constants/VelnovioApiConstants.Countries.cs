/*
 * Gives only the base path for the countries controller.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Countries
        {
            public const string Prefix = "api/v0.2/countries";
        }
    }
}
