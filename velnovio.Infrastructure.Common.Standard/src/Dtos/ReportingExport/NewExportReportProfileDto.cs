/*
 * Request to create an export profile with a name, a report group and a dataset.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class NewExportReportProfileDto
    {
        public string Name { get; set; }

        public int ReportGroupId { get; set; }

        public int DatasetId { get; set; }
    }
}
