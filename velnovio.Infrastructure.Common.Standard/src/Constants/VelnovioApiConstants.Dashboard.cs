/*
 * Holds dashboard routes for user permissions, configuration and a widget segment.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Dashboard
        {
            public const string Prefix = "api/v0.2/dashboard";
            public const string Permissions = "userpermissions";
            /// <summary>
            /// The whole segment is the unconstrained key, so any single segment binds to
            /// widgetProcedureKey.
            /// </summary>
            public const string WidgetProcedureKey = "{widgetProcedureKey}";
            public const string DashboardConfiguration = "dashboardconfiguration";
        }
    }
}
