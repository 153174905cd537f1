/*
 * Last, This and Next take values 0 to 2; Last is the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public enum TimeFrame
    {
        Last,
        This,
        Next,
    }
}
