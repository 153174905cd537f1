/*
 * Describes a report with a translated name and description, its group and its stored procedure.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class VelnovioReportDto
    {
        public int Id { get; set; }
        public TranslatedStringField Name { get; set; }
        public TranslatedStringField Description { get; set; }
        public VelnovioReportGroupDto Group { get; set; }
        public string StoredProcedureName { get; set; }
    }
}
