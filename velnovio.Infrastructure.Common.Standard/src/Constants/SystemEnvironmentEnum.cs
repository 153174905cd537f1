/*
 * Environments with implicit values 0 to 4, so inserting a member renumbers those after it.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public enum SystemEnvironmentEnum
    {
        Debug,
        Release,
        AutoBuild,
        HostingProduction,

        SprintRelease
    }
}
