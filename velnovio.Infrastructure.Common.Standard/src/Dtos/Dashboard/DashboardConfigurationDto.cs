/*
 * Holds a dashboard refresh interval as an integer and a list of shop id strings.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Dashboard;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Dashboard
{
    public class DashboardConfigurationDto
    {
        public int RefreshInterval { get; set; }

        /// <summary>
        /// Despite the singular name this is a list, and nothing here initializes it, so it starts
        /// as null.
        /// </summary>
        public IList<string> ShopId { get; set; }
    }
}
