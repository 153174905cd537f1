/*
 * Export category: accounting export is 1, reporting export is 2; zero matches none.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Export
{
    /// <summary>
    /// ExportGroup
    /// </summary>
    public enum ExportGroup
    {
        AccountingExport = 1,
        ReportingExport = 2
    }
}
