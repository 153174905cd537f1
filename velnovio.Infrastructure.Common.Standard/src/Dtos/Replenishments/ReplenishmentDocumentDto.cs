/*
 * Sums up a replenishment document with its status, assignee, transport bins and totals for the
 * required, picked, not picked and put quantities. Status and assignee are nullable, so a document
 * can have no status or no assigned user.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentDocumentDto
    {
        public int ReplenishmentId { get; set; }
        public int DocumentNumber { get; set; }
        public DateTime? RecordCreatedOn { get; set; }
        public ReplenishmentStatusEnum? Status { get; set; }
        public int? AssignedToUser { get; set; }
        public List<TransportBinDto> Bins { get; set; }
        public int NumberOfItems { get; set; }
        public int RequiredQty { get; set; }
        public int PickedQty { get; set; }
        public int NotPickedQty { get; set; }
        public int PutQty { get; set; }
    }
}
