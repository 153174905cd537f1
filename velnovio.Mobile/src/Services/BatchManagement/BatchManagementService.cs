/*
 * Decides, from the EnableExtendedBatchManagement setting and an item's optional batch number and
 * best-before date, whether batch data must be shown or collected. It also finds the bin entry
 * whose inventory key matches a given batch number and best-before date.
 * ValidateBatchManagementAndReturnMatch first looks for an exact match and only then, if asked,
 * for a partial match through ValidateInventoryKey.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.BatchManagement
{
    public class BatchManagementService : IBatchManagementService
    {
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;

        public BatchManagementService(Lazy<IVelnovioSettingsService> velnovioSettingsService)
        {
            _velnovioSettingsService = velnovioSettingsService;
        }

        /// <summary>
        /// True only when the setting is on and a required field is still empty, while
        /// RequiresBatchManagementData asks only whether either field is required.
        /// </summary>
        public async Task<bool> ShouldDisplayBatchManagement(ItemInfoModel itemInfo)
        {
            var batchManagementEnabled = await IsBatchManagementEnabled();
            return batchManagementEnabled && (itemInfo.BatchNumber.IsRequiredAndEmpty || itemInfo.BestBeforeDate.IsRequiredAndEmpty);
        }

        public async Task<bool> RequiresBatchManagementData(ItemInfoModel itemInfo)
        {
            var batchManagementEnabled = await IsBatchManagementEnabled();
            return batchManagementEnabled && (itemInfo.BatchNumber.IsRequired || itemInfo.BestBeforeDate.IsRequired);
        }

        public Task<bool> IsBatchManagementEnabled()
        {
            return _velnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.EnableExtendedBatchManagement);
        }

        public BinItemQuantityResultDto ValidateBatchManagementAndReturnMatch(IEnumerable<BinItemQuantityResultDto> currentBinContents, OptionalField<string> batchNumber, OptionalField<DateTime?> bestBeforeDate, bool allowPartialMatch = false)
        {
            // Materialised once, so the sequence is enumerated a single time even when a second,
            // partial-match pass is needed.
            var query = currentBinContents.ToList();

            var existing = query.FirstOrDefault(x => ValidateInventoryKey(x.InventoryKey, batchNumber, bestBeforeDate, false));
            
            if (allowPartialMatch && existing == null) {
                existing = query.FirstOrDefault(x => ValidateInventoryKey(x.InventoryKey, batchNumber, bestBeforeDate, true));
            }

            return existing;
        }

        /// <summary>
        /// Only required fields are compared. With partial matching, an entry with a blank batch
        /// number or no best-before date also passes. For example, a required batch "B1" matches an
        /// entry whose batch is "" only when allowPartialMatch is true.
        /// </summary>
        public bool ValidateInventoryKey(InventoryKey existing, OptionalField<string> batchNumber, OptionalField<DateTime?> bestBeforeDate, bool allowPartialMatch)
        {
            if (batchNumber.IsRequired &&
                existing.BatchNumber != batchNumber.Value &&
                !(allowPartialMatch && string.IsNullOrWhiteSpace(existing.BatchNumber)))
            {
                return false;
            }

            if (bestBeforeDate.IsRequired &&
                existing.BestBeforeDate?.Date != bestBeforeDate.Value?.Date &&
                !(allowPartialMatch && !existing.BestBeforeDate.HasValue))
            {
                return false;
            }

            return true;
        }
    }
}
