/*
 * Lists a dataset by id and name inside ExportReportGroupDto.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportReportDatasetDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
