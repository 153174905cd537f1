/*
 * Decides which stock entry in a bin matches an item being taken out, and whether the user must
 * still enter batch data. When the scan carries a batch number or a best-before date, Match
 * searches the bin content for an inventory key that agrees on the required fields. It tries an
 * exact match first and, if partial matches are allowed, then accepts entries with those fields
 * blank. Otherwise Match takes the first entry. RequiresEnteringBatchManagementData combines that
 * match with the item's required flags.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Models.Common;
using System.Collections.Generic;
using System.Linq;

namespace velnovio.MobileShared.Services.BatchManagement
{
    public class BatchManagementOnTakeOut
    {
        public ItemInfoModel                                    ItemInfo           { get; }
        public IEnumerable<BinItemQuantityResultDto>            CurrentBinContent  { get; }
        public bool                                             AllowPartialMatch  { get; }
        /// <summary>
        /// For example, a scan with a batch number but no date counts as GS1 data; a scan with
        /// neither does not.
        /// </summary>
        public bool                                             IsGs1              => !string.IsNullOrWhiteSpace(ItemInfo.BatchNumber.Value) || ItemInfo.BestBeforeDate.Value.HasValue;

        public BinItemQuantityResultDto Match
        {
            get
            {
                if (!IsGs1)
                {
                    // Without GS1 data the first bin entry is taken; First throws if the bin
                    // content is empty.
                    return CurrentBinContent.First();
                }
                // Strict pass: each required field must equal the scanned value.
                var found = CurrentBinContent.FirstOrDefault(x => ValidateInventoryKey(x.InventoryKey, ItemInfo.BatchNumber, ItemInfo.BestBeforeDate, false));
                if (AllowPartialMatch && found is null)
                {
                    // The loose pass runs only when the strict pass found nothing, so an exact
                    // match always wins over an entry with blank fields.
                    found = CurrentBinContent.FirstOrDefault(x => ValidateInventoryKey(x.InventoryKey, ItemInfo.BatchNumber, ItemInfo.BestBeforeDate, true));
                }
                // This is null when neither pass finds an entry.
                return found;
            }
        }

        public BatchManagementOnTakeOut(
            ItemInfoModel itemInfo,
            IEnumerable<BinItemQuantityResultDto> currentBinContent,
            bool allowPartialMatch)
        {
            ItemInfo            = itemInfo;
            CurrentBinContent   = currentBinContent;
            AllowPartialMatch   = allowPartialMatch;
        }

        public bool RequiresEnteringBatchManagementData()
        {
            // Because && binds tighter than ||, there are three separate cases: no GS1 data and
            // several bin entries; no GS1 data and the single entry lacks required data; or GS1
            // data with a required field still empty. Match is read only after the count clause
            // has failed, so the bin then holds at most one entry.
            return !IsGs1 && CurrentBinContent.Count() > 1
                || !IsGs1 && !Match.InventoryKey.HasRequiredData(ItemInfo.BatchNumber.IsRequired, ItemInfo.BestBeforeDate.IsRequired)
                || IsGs1 && (ItemInfo.BatchNumber.IsRequiredAndEmpty || ItemInfo.BestBeforeDate.IsRequiredAndEmpty);
        }

        private bool ValidateInventoryKey(
            Infrastructure.Common.Standard.Dtos.Core.InventoryKey existing,
            Core.Models.OptionalField<string> batchNumber,
            Core.Models.OptionalField<System.DateTime?> bestBeforeDate,
            bool allowPartialMatch)
        {
            // A field that is not required always passes, and dates are compared by calendar day
            // only. In partial mode a blank stored field also passes, so a required batch A1
            // matches an entry whose batch is empty.
            return (!batchNumber.IsRequired
                    || existing.BatchNumber == batchNumber.Value
                    || (allowPartialMatch 
                        && string.IsNullOrWhiteSpace(existing.BatchNumber)))
                && (!bestBeforeDate.IsRequired
                    || existing.BestBeforeDate?.Date == bestBeforeDate.Value?.Date
                    || (allowPartialMatch 
                        && !existing.BestBeforeDate.HasValue));
        }
    }
}
