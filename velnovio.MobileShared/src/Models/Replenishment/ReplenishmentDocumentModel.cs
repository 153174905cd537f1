/*
 * Plain data of one replenishment document: its number and status, the required, picked, not
 * picked and put quantities, the user it is assigned to, and the transport bins it uses.
 */
using System;
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;

namespace velnovio.MobileShared.Models.Replenishment
{
    /// <summary>
    /// A replenishment document as listed and worked on.
    /// </summary>
    public class ReplenishmentDocumentModel
    {
        public int Id { get; set; }
        public int DocumentNumber { get; set; }
        /// <summary>
        /// Nullable, so a document may carry no status.
        /// </summary>
        public ReplenishmentStatusEnum? Status { get; set; }
        public int NumberOfItems { get; set; }
        public int RequiredQty { get; set; }
        public int PickedQty { get; set; }
        public int NotPickedQty { get; set; }
        public int PutQty { get; set; }
        public int? AssignedToUser { get; set; }
        public DateTime? RecordCreatedOn { get; set; }
        public List<BinDtoLight> TransportBins { get; set; }
    }
}
