/*
 * Submits the items scanned for a goods receipt delivery to the server, removes the items the
 * server accepted from the local scan list, and builds a fresh process model once every item has
 * gone through. It also locks a delivery before work starts and unlocks it on close, using the
 * same goods receipt service client. The current location code comes from a function that is
 * called at each submit.
 */
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Exceptions;
using velnovio.Infrastructure.Common.Standard.Helpers;
using velnovio.Mobile.Features.Delivery;
using velnovio.MobileShared;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Exceptions;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.BatchManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Delivery
{
    public class DeliveryService : IDeliveryService
    {
        private readonly IGoodsReceiptServiceClient _serviceClient;
        private readonly Func<string> _locationCodeFunc;

        public DeliveryService(IGoodsReceiptServiceClient serviceClient, Func<string> locationCodeFunc)
        {
            _serviceClient = serviceClient;
            _locationCodeFunc = locationCodeFunc;
        }

        /// <summary>
        /// Returns null when the server response is missing or when some items were rejected. In
        /// that second case processModel.ScannedItems is changed in place and afterwards holds only
        /// the rejected items, so the caller can retry them. A non-null result is a new model
        /// holding freshly loaded delivery lines, and it is produced only after every item was
        /// accepted.
        /// </summary>
        public async Task<DeliveryProcessModel> SubmitAndClearScannedItems(DeliveryProcessModel processModel)
        {
            var dto = GetDeliveryItemsPutDto(processModel.BinName, _locationCodeFunc(), processModel.DeliveryDetail.SupplierCode, processModel.ScannedItems, processModel.DeliveryDocumentNr);

            try
            {
                var responseDto = await _serviceClient.MobilePut(processModel.DeliveryDetail.Id, dto);

                // Failed
                if (responseDto == null)
                {
                    return null;
                }

                // Remove scanned items from processModel.ScannedItems that were successfully submitted
                HandleScannedItemsRemoval(processModel.ScannedItems, responseDto);
            }
            catch (VelnovioServiceClientException e)
            {
                // Service client errors are rethrown as a connection-lost exception carrying the
                // localised goods receipt message and the original error as its inner exception.
                throw new VelnovioServiceClientConnectionLostException(MobileShared.Resources.VelnovioMobileResource.GoodsReceipt_ConnectionLost, e);
            }

            // If not remaining items, final submit was successful: 
            var remainingItems = processModel.ScannedItems.Any();
            if (remainingItems)
            {
                return null;
            }

            // Prepare model for a new final submit
            var newProcessModel = new DeliveryProcessModel(processModel.DeliveryType)
            {
                DeliveryDetail = processModel.DeliveryDetail,
                DocumentNrEditable = false,
                DeliveryLines = await _serviceClient.GetItems(processModel.DeliveryDetail.Id),
                ItemSpecialInfo = processModel.ItemSpecialInfo
            };

            return newProcessModel;
        }

        public Task<bool> UnlockAndClose(int deliveryId)
        {
            var dto = new LockDeliveryDto { DeliveryKey = deliveryId, LockValue = false };
            return _serviceClient.Lock(dto);
        }

        /// <summary>
        /// Each accepted request is mapped back to a ScannedItemModel with AutoMapper and matched
        /// using ==, so the match depends on how that type defines equality. SingleOrDefault throws
        /// when more than one scanned item matches, and a missing match is checked with ThrowIfNull
        /// before removal.
        /// </summary>
        private void HandleScannedItemsRemoval(IList<MobileShared.Models.Common.ScannedItemModel> scannedItems, IList<MobileDeliveryItemResultDto> responseDto)
        {
            responseDto.ThrowIfNull(nameof(responseDto));

            foreach (var dto in responseDto.Where(x => x.Success))
            {
                var item = ServiceLocator.Instance.Resolve<AutoMapper.IMapper>().Map<MobileShared.Models.Common.ScannedItemModel>(dto.Request);

                var itemToRemove = scannedItems.SingleOrDefault(x => x == item);
                itemToRemove.ThrowIfNull("API error. Removed item that was not in the scanned items list!");

                scannedItems.Remove(itemToRemove);
            }
        }

        private static DeliveryItemsPutDto GetDeliveryItemsPutDto(string binName, string locationCode, string supplierCode, IEnumerable<MobileShared.Models.Common.ScannedItemModel> scannedItems, int? deliveryNumber)
        {
            // Bin and location codes must be non-empty, but an empty supplier code is allowed as
            // long as it is not null.
            binName.ThrowIfNullOrEmpty(nameof(binName));
            locationCode.ThrowIfNullOrEmpty(nameof(locationCode));
            supplierCode.ThrowIfNull(nameof(supplierCode));

            // Select is deferred, so the list of scanned items is read when the DTO's item
            // sequence is enumerated, not here.
            var scannedItemDtos = scannedItems.Select(scannedItem => new MobileDeliveryItemDto
            {
                ItemId = scannedItem.Key.ItemId,
                DeliveredQuantity = scannedItem.Quantity,
                ItemName = scannedItem.Name,
                SupplierCode = supplierCode,
                BestBeforeDate = scannedItem.Key.BestBeforeDate,
                BatchNumber = scannedItem.Key.BatchNumber,
                SerialNumber = scannedItem.Key.SerialNumber
            });

            // A null delivery number leaves the text ending in "Del.Nr. " with nothing after it.
            return new DeliveryItemsPutDto(locationCode, binName, scannedItemDtos, $"velnovio Mobile Del.Nr. {deliveryNumber}");
        }

        /// <summary>
        /// Returns null on success or when the delivery is already locked, otherwise a validation
        /// message naming the delivery number, or the id when there is no number. On success
        /// IsLocked is set on the passed detail, so a later call skips the server round trip.
        /// </summary>
        public async Task<ValidationResult> TryLockDelivery(DeliveryDetailDto deliveryDetail)
        {
            ValidationResult result = null;
            if (!deliveryDetail.IsLocked)
            {
                var dto = new LockDeliveryDto {DeliveryKey = deliveryDetail.Id, LockValue = true};
                var response = await _serviceClient.Lock(dto);

                if (!response)
                {
                    result = new ValidationResult(string.Format(MobileShared.Resources.VelnovioMobileResource.Delivery_Message_CannotLock, deliveryDetail.DeliveryNumber ?? deliveryDetail.Id));
                }
                else
                {
                    deliveryDetail.IsLocked = true;
                }
            }

            return result;
        }
    }
}
