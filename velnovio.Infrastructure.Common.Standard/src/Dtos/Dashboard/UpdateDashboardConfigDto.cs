using velnovio.Infrastructure.Common.Standard.Enums.Dashboard;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Dashboard
{
    /// <summary>
    /// Dto used for editing Dashboard Configuration Items
    /// </summary>
    public class UpdateDashboardConfigDto
    {
        /// <summary>
        /// Unique Id for editing
        /// </summary>
        public DashboardConfigurationIdEnum ConfigurationId { get; set; }

        /// <summary>
        /// Value of Configuration to be updated
        /// </summary>
        public string ConfigurationValue { get; set; }
    }
}
