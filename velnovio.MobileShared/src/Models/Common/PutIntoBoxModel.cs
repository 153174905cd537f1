/*
 * Carries the data for one put-into-box step of a picklist: which orderline, how many, from which
 * bin or box into which box, and the item's batch, expiry and serial details. Its identity and
 * quantity fields are read-only and set once by the constructor.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using System;

namespace velnovio.MobileShared.Models.Common
{
    public class PutIntoBoxModel
    {
        public int PicklistId { get; }
        public int OrderlineId { get; }
        public int Quantity { get; }
        public int? BinId { get; }
        public int? FromBox { get; }
        public int? ToBox { get; }
        public string BatchNumber { get; }
        public DateTime? BestBeforeDate { get; }
        public string SerialNumber { get; }
        public int? ItemId { get; }
        public string Barcode { get; }
        /// <summary>
        /// TransportBinId and StockOperationReason can be set by the constructor or changed
        /// afterwards.
        /// </summary>
        public int? TransportBinId { get; set; }
        public string StockOperationReason { get; set; }
        /// <summary>
        /// The constructor never sets Application or Operation, so they stay null unless assigned
        /// after construction.
        /// </summary>
        public StockMovementOperationsApplicationEnum? Application { get; set; }
        public StockMovementOperationsEnum? Operation { get; set; }

        public PutIntoBoxModel(int picklistId, int orderlineId, int quantity, int? binId,
            int? fromBox, int? toBox, string barcode, string batchNumber = null,
            DateTime? bestBeforeDate = null, string serialNumber = null, int? itemId = null, int? transportBinId = null, string stockOperationReason = null)
        {
            PicklistId = picklistId;
            OrderlineId = orderlineId;
            Quantity = quantity;
            BinId = binId;
            FromBox = fromBox;
            ToBox = toBox;
            BatchNumber = batchNumber;
            BestBeforeDate = bestBeforeDate;
            SerialNumber = serialNumber;
            ItemId = itemId;
            Barcode = barcode;
            TransportBinId = transportBinId;
            StockOperationReason = stockOperationReason;
        }
    }
}
