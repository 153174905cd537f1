/*
 * A report group with its id, its name and the datasets it holds.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportReportGroupDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<ExportReportDatasetDto> Datasets { get; set; }
    }
}
