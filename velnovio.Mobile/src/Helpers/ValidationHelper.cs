using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Domain.Common.Standard.Factories;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;
using velnovio.Mobile.Features.Replenishment.ProcessModel.Interface;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.Mobile.Helpers
{
    /// <summary>
    /// Input rules shared by the process steps; each returns null when the input is valid.
    /// </summary>
    public static class ValidationHelper
    {
        /// <summary>
        /// A quantity must be given and positive (zero too when allowed), and not above the
        /// database's stock operation limit when one is set.
        /// </summary>
        public static async Task<ValidationResult> ValidateQuantity(int? quantity, IVelnovioSettingsService settingsService, bool allowZero = false)
        {
            if (!quantity.HasValue || quantity < 0 || (quantity == 0 && !allowZero))
            {
                return new ValidationResult(allowZero ? VelnovioMobileResource.General_PositiveOrZeroQuantityRequired : VelnovioMobileResource.General_PositiveQuantityRequired);
            }

            var limit = await settingsService.GetValue<int>(VelnovioDbSettingsEnum.MaxStockOperationLimit);
            if (limit > 0 && quantity > limit)
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.General_Validation_MaxStockOperationLimit, limit));
            }

            return null;
        }

        /// <summary>
        /// ValidateQuantity, and together with what is already scanned of the item not above the
        /// stock operation limit.
        /// </summary>
        public static async Task<ValidationResult> ValidateQuantityWithScannedItems(int itemId, int? quantity, IEnumerable<ScannedItemModel> scannedItems, IVelnovioSettingsService settingsService, bool allowZero = false)
        {
            var result = await ValidateQuantity(quantity, settingsService, allowZero);
            if (result != null)
            {
                return result;
            }

            var limit = await settingsService.GetValue<int>(VelnovioDbSettingsEnum.MaxStockOperationLimit);
            var scanned = scannedItems?.Where(x => x.Key?.ItemId == itemId).Sum(x => x.Quantity) ?? 0;
            if (limit > 0 && scanned + quantity > limit)
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.General_Validation_ScannedItems_MaxStockOperationLimit, limit, scanned));
            }

            return null;
        }

        /// <summary>
        /// With box confirmation, the number entered must be the box's number.
        /// </summary>
        public static ValidationResult ValidateBoxConfirmation(bool boxConfirmationNeeded, int boxNumber, string enteredBoxNumber)
        {
            if (boxConfirmationNeeded && enteredBoxNumber?.Trim() != boxNumber.ToString())
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.PickToBox_Alert_ScannedBoxMismatch, enteredBoxNumber, boxNumber));
            }

            return null;
        }

        /// <summary>
        /// The scanned code must be a code of the picklist's current item (of any open item when
        /// onlyCurrentItem is off, the current one first; the item found becomes the current one)
        /// whose order line may still be picked, and the item must lie on the transport bin when
        /// one is given.
        /// </summary>
        public static async Task<ValidationResult> IsScannedCodeValid(string scannedCode, Lazy<IVelnovioSettingsService> settingsService, PicklistModelBase picklist,
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient, bool onlyCurrentItem = false, bool checkOrderLineStatus = true, BinDto transportBin = null)
        {
            var addZeroToUpc = await settingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.Item_Instore_Add0toUPC);
            var candidates = (onlyCurrentItem ? new[] { picklist.CurrentItem } : new[] { picklist.CurrentItem }.Where(x => x?.Deleted == false).Concat(picklist.ItemsActive))
                .Where(x => x != null && IsCodeOf(scannedCode, addZeroToUpc, x.ItemInfo.Barcodes?.Select(c => c.Value), x.ItemInfo.ItemNumberInternal)).ToList();
            if (!candidates.Any())
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.General_Alert_BarcodeDoesNotMatch, scannedCode));
            }

            var item = transportBin == null ? candidates.First() : candidates.FirstOrDefault(x => x.Bin?.Id == transportBin.Id);
            if (item == null)
            {
                return new ValidationResult(VelnovioMobileResource.ScanIn_ItemAndTransportBinDoNotMatch);
            }

            if (checkOrderLineStatus)
            {
                var status = await customerOrderServiceClient.Value.GetOrderlineStatus(item.OrderlineId);
                if (status != OrderLineStatesEnum.HAL && status != OrderLineStatesEnum.FUS)
                {
                    return new ValidationResult(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);
                }
            }

            if (item != picklist.CurrentItem)
            {
                picklist.SwitchItemOnPicklist(item);
            }

            return null;
        }

        /// <summary>
        /// The scanned code must be a code of a line still to process; that line becomes the current one.
        /// </summary>
        public static async Task<ValidationResult> ValidateScanendCodeForReplenishment(Lazy<IVelnovioSettingsService> settingsService, string scannedCode, IReplenishmentProcessModel processModel)
        {
            var addZeroToUpc = await settingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.Item_Instore_Add0toUPC);
            var lines = processModel.GetRemainingItemsForProcess() ?? new List<ReplenishmentLineItemModel>();
            var line = lines.FirstOrDefault(x => x == processModel.CurrentItem && IsCodeOf(scannedCode, addZeroToUpc, Codes(x)))
                       ?? lines.FirstOrDefault(x => IsCodeOf(scannedCode, addZeroToUpc, Codes(x)));
            if (line == null)
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.General_Alert_BarcodeDoesNotMatch, scannedCode));
            }

            if (line != processModel.CurrentItem)
            {
                processModel.CurrentItem = line;
            }

            return null;
        }

        private static IEnumerable<string> Codes(ReplenishmentLineItemModel line)
        {
            return new[] { line.Eanupc }.Concat(line.Codes?.Select(c => c.Code) ?? Enumerable.Empty<string>());
        }

        /// <summary>
        /// The code as scanned or, read as a barcode (EAN/UPC form, GS1 article number), matches one of the codes.
        /// </summary>
        private static bool IsCodeOf(string scannedCode, bool addZeroToUpc, IEnumerable<string> codes, params string[] moreCodes)
        {
            if (string.IsNullOrWhiteSpace(scannedCode))
            {
                return false;
            }

            var scanned = new List<string> { scannedCode.Trim() };
            try
            {
                scanned.Add(BarcodeFactory.Instance.CreateFromString(scannedCode, addZeroToUpc).Value);
            }
            catch (InvalidCastException)
            {
            }

            return (codes ?? Enumerable.Empty<string>()).Concat(moreCodes)
                .Any(code => code != null && scanned.Any(s => string.Equals(s, code.Trim(), StringComparison.OrdinalIgnoreCase)));
        }
    }
}
