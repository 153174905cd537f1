/*
 * Carries changes to an export profile: the name, the role ids, an optional layout and SQL
 * parameter values.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class UpdateExportReportProfileDto
    {
        /// <summary>
        /// Starts UserRolesIds as an empty list, while SqlParameters stays null unless it is set.
        /// </summary>
        public UpdateExportReportProfileDto()
        {
            UserRolesIds = new List<int>();
        }
        public int Id { get; set; }

        public string Name { get; set; }

        public List<int> UserRolesIds { get; set; }

        public int? ReportLayoutId { get; set; }

        public Dictionary<string, string> SqlParameters { get; set; }
    }
}
