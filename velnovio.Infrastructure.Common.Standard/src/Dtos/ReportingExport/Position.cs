/*
 * Start or end of a period; StartOf is 0, the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ReportingExport
{
    public enum Position
    {
        StartOf,
        EndOf,
    }
}
