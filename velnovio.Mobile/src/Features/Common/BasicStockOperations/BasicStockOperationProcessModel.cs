/*
 * Holds the state of one basic stock operation on top of the shared scanned-items list: the
 * barcode, quantity, bin, item details and movement types. ToDto turns the scanned items into
 * request objects ready to send.
 */
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Mobile.Features.Common.Search;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public class BasicStockOperationProcessModel : ScannedItemsModelBase, IBasicStockOperationProcessModel, ISearchableItemProcessModel
    {
        public string Barcode { get; set; }
        public int Quantity { get; set; }
        public string BinName { get; set; }
        public ItemInfoModel ItemInfo { get; set; }
        public bool CurrentItemShouldDisplayBatchManagement { get; set; }
        public IList<StockMovementTypeModel> StockMovementTypes { get; set; }
        public StockMovementTypeModel PreselectedStockMovementType { get; set; }

        /// <summary>
        /// Builds one StockOperationDto per scanned entry and returns an empty list when nothing
        /// was scanned. Item id, batch, best-before date and serial number come from each entry's
        /// key, and quantity comes from the entry itself. Bin, operation id, movement type, the
        /// locationCode (stored as LocationId), the username and a fixed reason text are the same
        /// on every DTO.
        /// </summary>
        public IList<StockOperationDto> ToDto(int operationId, int movementTypeId, string locationCode, string username)
        {
            return this.ScannedItems.Select(selectedItem => new StockOperationDto()
            {
                BinName = BinName,
                ItemId = selectedItem.Key.ItemId,
                LocationId = locationCode,
                Quantity = selectedItem.Quantity,
                StockMovementOperationId = operationId,
                StockMovementTypeId = movementTypeId,
                Reason = "velnovio Mobile",
                UserName = username,
                BatchNumber = selectedItem.Key.BatchNumber,
                BestBeforeDate = selectedItem.Key.BestBeforeDate,
                SerialNumber = selectedItem.Key.SerialNumber
            }).ToList();
        }
    }
}
