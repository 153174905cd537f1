/*
 * Returns a replenishment's id, document number, assignee and status after an update. The status
 * is an enum here, but the update parameters pass it as a plain int.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update
{
    public class ReplenishmentDocumentUpdateResponseDto
    {
        public int ReplenishmentId { get; set; }
        public int DocumentNumber { get; set; }
        public int? Assignee { get; set; }
        public ReplenishmentStatusEnum StatusAfterUpdate { get; set; }
    }
}
