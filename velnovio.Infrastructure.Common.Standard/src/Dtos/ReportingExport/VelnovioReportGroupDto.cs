/*
 * A report group with an id and a translated name.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class VelnovioReportGroupDto
    {
        public int Id { get; set; }
        public TranslatedStringField Name { get; set; }
    }
}
