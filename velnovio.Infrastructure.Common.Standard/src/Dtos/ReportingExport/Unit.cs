/*
 * Calendar units with values 0 to 3, Day first and Year last.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public enum Unit
    {
        Day,
        Week,        
        Month,
        Year,
    }
}
