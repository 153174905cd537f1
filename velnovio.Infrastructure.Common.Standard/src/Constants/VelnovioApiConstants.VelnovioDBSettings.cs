/*
 * Holds the settings base path and a setting name segment that takes any text.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class VelnovioDBSettings
        {
            public const string Prefix = "api/v0.2/pixisettings";
            public const string Name = "{name}";
        }
    }
}
