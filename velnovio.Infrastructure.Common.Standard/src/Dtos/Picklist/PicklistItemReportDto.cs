namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    /// <summary>
    /// A line of a picklist report.
    /// </summary>
    public class PicklistItemReportDto
    {
    }
}
