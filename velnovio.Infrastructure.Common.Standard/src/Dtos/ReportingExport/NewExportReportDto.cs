/*
 * Request to create an export report from a group, dataset and profile, with parameter values in a
 * string dictionary.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class NewExportReportDto
    {
        public string Name { get; set; }

        public int ReportGroupId { get; set; }

        public int DatasetId { get; set; }

        public int ProfileId { get; set; }

        public Dictionary<string, string> Parameters { get; set; }

    }
}
