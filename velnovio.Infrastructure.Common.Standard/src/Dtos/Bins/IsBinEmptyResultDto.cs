/*
 * Wraps a single flag telling whether a bin is empty; it defaults to false.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class IsBinEmptyResultDto
    {
        public bool IsEmpty { get; set; }
    }
}
