/*
 * Builds a put-into-box request from the picklist's current item and sends it through the picklist
 * service. When the picked quantity needs it, the order line is split first. The BoxModel from the
 * service is returned to the caller.
 */
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Picklist;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using System.Linq;

namespace velnovio.Mobile.Services.Picklist
{
    public class PicklistQuantityViewModelService : IPicklistQuantityViewModelService
    {
        private readonly IPicklistService _picklistService;

        public PicklistQuantityViewModelService(IPicklistService picklistService)
        {
            _picklistService = picklistService;
        }

        /// <summary>
        /// transportBinId defaults to 0 rather than null and is passed into the request unchanged
        /// as a named argument.
        /// </summary>
        public async Task<BoxModel> PutIntoBox(IPicklistModelBase picklist, int quantity, bool insertInsteadOfAppend, int? transportBinId = 0)
        {
            // A split happens when the quantity differs from the quantity to pick (for example 3
            // of 5) or when the picklist flags the item for splitting. The request fields are read
            // from CurrentItem only after the split has completed.
            if(picklist.CurrentItem.QuantityToPick != quantity || picklist.ShouldItemBeSplit)
            {
                await _picklistService.SplitOrderLine(picklist, quantity, insertInsteadOfAppend);
            }

            // The barcode is the value of the first item code of type Barcode. It is null when the
            // item info, its barcode list or such a code is absent.
            var request = new PutIntoBoxModel(
                picklist.CurrentItem.PicklistId,
                picklist.CurrentItem.OrderlineId,
                quantity,
                picklist.CurrentItem.Bin.Id,
                picklist.CurrentItem.FromBox,
                picklist.CurrentItem.ToBox,
                picklist.CurrentItem.ItemInfo?.Barcodes?.FirstOrDefault(x => x.Type == ItemCodeTypeEnum.Barcode)?.Value,
                picklist.CurrentItem.InventoryKey.BatchNumber,
                picklist.CurrentItem.InventoryKey.BestBeforeDate,
                transportBinId: transportBinId);

            return await _picklistService.PutIntoBox(request);
        }
    }
}
