/*
 * Puts one serial-numbered unit of a picklist's current item into a box. When needed it first
 * splits the order line, then builds a PutIntoBoxModel from the item and the given tracking
 * details. It sends that model through the picklist service and, when a response comes back, marks
 * the item as deleted.
 */
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.Picklist
{
    public class PicklistSerialNumberViewModelService : IPicklistSerialNumberViewModelService
    {
        private readonly IPicklistService _picklistService;

        public PicklistSerialNumberViewModelService(
            IPicklistService picklistService)
        {
            _picklistService = picklistService;
        }

        public async Task<bool> PutIntoBox(IPicklistModelBase picklist,
            string serialNumber,
            bool insertInsteadOfAppend,
            string batchNumber = null,
            System.DateTime? bestBeforeDate = null,
            int? itemId = null,
            int? transportBinId = 0)
        {
            var currentItem = picklist.CurrentItem;
            // A split happens when more than one unit remains to pick or the picklist asks for
            // one; SplitOrderLine is called with 1 and the caller's insertInsteadOfAppend flag.
            // The model below is built from the item reference read before the split.
            if (currentItem.QuantityToPick > 1 || picklist.ShouldItemBeSplit)
            {
                await _picklistService.SplitOrderLine(picklist, 1, insertInsteadOfAppend);
            }

            // The barcode is the value of the first code that is both of type Barcode and marked
            // default; a missing ItemInfo, Barcodes list or match gives null. Note that
            // transportBinId defaults to 0, not null.
            var putIntoBoxModel = new PutIntoBoxModel(currentItem.PicklistId,
                currentItem.OrderlineId,
                currentItem.QuantityPicked,
                currentItem.Bin.Id,
                currentItem.FromBox,
                currentItem.ToBox,
                currentItem.ItemInfo?.Barcodes?.FirstOrDefault(x => x.Type == ItemCodeTypeEnum.Barcode && x.IsDefault)?.Value,
                batchNumber,
                bestBeforeDate,
                serialNumber,
                itemId,
                transportBinId);

            var response = await _picklistService.PutIntoBox(putIntoBoxModel);
            // A null response leaves the item in place and returns false; otherwise the current
            // item is marked deleted using the response before true is returned.
            if (response!=null)
            {
                _picklistService.MarkCurrentItemAsDeleted(picklist, response);
                return true;
            }
            return false;
        }

    }
}
