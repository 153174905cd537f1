/*
 * Holds login segments under the v0.1 security prefix, each ending in a slash.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Security
        {
            public const string Prefix = "api/v0.1/security";
            public const string LogIn = "login/";
            public const string MobileLogin = "mobilelogin/";
        }
    }
}
