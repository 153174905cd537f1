/*
 * Sets or clears a report's new flag.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class UpdateReportIsNewDto
    {

        public bool IsNew { get; set; }
    }
}
