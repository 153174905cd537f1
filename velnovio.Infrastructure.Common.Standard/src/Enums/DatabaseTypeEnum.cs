/*
 * Values start at 1: VelnovioDatabase 1, DocumentStorage 2, VelnovioMonitor 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum DatabaseTypeEnum
    {
        VelnovioDatabase = 1,
        DocumentStorage,
        VelnovioMonitor
    }
}
