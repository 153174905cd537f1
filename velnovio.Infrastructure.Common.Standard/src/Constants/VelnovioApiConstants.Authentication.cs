/*
 * Gives the login variants, logout and profile segments. There is no Prefix here, so the leading
 * path comes from whichever controller uses them.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Authentication
        {
            public const string StandardLogin = "login";
            public const string MobileLogin = "mobilelogin";
            public const string ToolBoxLogin = "toolboxlogin";
            public const string PasswordlessLogin = "passwordlesslogin";
            public const string MDLPLogin = "mdlplogintoken";
            public const string LogOut = "logout";
            public const string GetProfile = "getprofile";
        }
    }
}
