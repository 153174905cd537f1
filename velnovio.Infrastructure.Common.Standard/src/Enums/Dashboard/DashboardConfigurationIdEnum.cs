/*
 * Dashboard configuration entry identifiers valued 1 and 2; zero matches no member.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Dashboard
{
    public enum DashboardConfigurationIdEnum
    {
        ShopId = 1,
        RefreshInterval = 2
    }
}
