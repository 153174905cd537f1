/*
 * One mapping entry for an export group, holding a match criteria string, the value to set and a
 * system flag.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ExportGroupMapDto
    {
        public int Id { get; set; }
        public int ExportGroupId { get; set; }
        public string MatchCriteria { get; set; }
        public string SetValue { get; set; }
        public bool IsSystem { get; set; }
    }
}
