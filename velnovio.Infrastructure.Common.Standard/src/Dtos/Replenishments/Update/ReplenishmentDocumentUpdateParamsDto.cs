/*
 * Holds nullable fields for a document update: the modifying user, the status as an int and the
 * assignee.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update
{
    public class ReplenishmentDocumentUpdateParamsDto
    {
        public int? ModifiedByUserId { get; set; }
        public int? ReplenishmentStatus { get; set; }
        public int? AssignedToUserId { get; set; }
    }
}
