/*
 * Pairs a date string with relative-date options.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class RelativeDateDto
    {
        public string Date { get; set; }
        public RelativeDateOptions RelativeDateOptions { get; set; }
    }
}
