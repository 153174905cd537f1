/*
 * Request for a put-into-box stock operation, with optional serial, batch, best-before date, item
 * id, barcode, bin, connected order lines, reason, application and operation.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Dtos.ScanIn;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class PutIntoBoxDto
    {
        /// <summary>
        /// Defaults are picklist 0, box range 1 to 999999, quantity 1 and order line key 0. A
        /// caller that sets none of these sends those values rather than empty ones.
        /// </summary>
        public int PicklistId { get; set; } = 0;
        public int FromBox { get; set; } = 1;
        public int ToBox { get; set; } = 999999;
        public int Quantity { get; set; } = 1;
        public int OrderlineKey { get; set; } = 0;
        public string SerialNumber { get; set; }
        public int? BinId { get; set; }
        public ScanInConnectedOrderlinesDto[] ConnectedOrderlines { get; set; }
        public string StockOperationReason { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public int? ItemId { get; set; }
        public string Barcode { get; set; }
        public int TransportBinId { get; set; }
        public StockMovementOperationsApplicationEnum? Application { get; set; }
        public StockMovementOperationsEnum? Operation { get; set; }

    }
}
