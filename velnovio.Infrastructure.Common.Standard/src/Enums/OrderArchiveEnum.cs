/*
 * Order archive states, numbered 0 to 3 from not archived to archived.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum OrderArchiveEnum
    {
        NotArchived = 0,
        ToArchive = 1,
        Archiving = 2,
        Archived = 3,
    }
}
