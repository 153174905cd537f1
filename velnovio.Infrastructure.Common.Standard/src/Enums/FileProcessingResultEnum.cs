/*
 * File processing outcomes: Success 0, PartialSuccess 1, Failure 2.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum FileProcessingResultEnum
    {
        Success,
        PartialSuccess,
        Failure,
    }
}
