/*
 * In ASP.NET Core attribute routing, the [controller] token in the base path is replaced by the
 * controller class name without its Controller suffix.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Hangfire
        {
            public const string BaseControllerPath = "api/[controller]";
            public const string VelnovioRestJob = "pixirest";
        }
    }
}
