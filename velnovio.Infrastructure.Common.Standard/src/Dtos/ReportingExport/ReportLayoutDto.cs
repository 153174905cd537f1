/*
 * Holds a layout by id; Layout is typed object, so it can hold any shape.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public class ReportLayoutDto
    {
        public int Id { get; set; }
        public object Layout { get; set; }
    }
}
