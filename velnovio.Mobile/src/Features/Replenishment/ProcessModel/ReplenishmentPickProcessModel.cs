/*
 * Steps a picker through the open replenishment lines for one transport bin. ItemsForPick is
 * rebuilt from ReplenishmentItems on every read. It keeps lines whose picked plus short quantity
 * is still below the required quantity and whose transport bin is the current one or none (Id 0).
 * Navigation, paging and batch checks all work on CurrentItem. Pick and shortage updates add to
 * that line's quantities, may move to another line, and raise change notifications so the page,
 * page count and remaining quantity refresh.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Models.Replenishment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Replenishment.ProcessModel {
    public class ReplenishmentPickProcessModel : ReplenishmentProcessModelBase {
        private ReplenishmentLineItemModel _currentItem = default;
        private IEnumerable<BinItemQuantityResultDto> _batchManagementData = default;
        private bool _replenishmentItemsOrderReversed = default;
        public ReplenishmentPickProcessModel(ReplenishmentDocumentModel replenishmentDocument)
            : base(replenishmentDocument, ReplenishmentProgramTypeEnum.Pick) {
        }
        public override ReplenishmentLineItemModel CurrentItem {
            get => _currentItem;
            set {
                _currentItem = value;
                if (_currentItem != null) {
                    // Each new line resets batch number and best-before date to null. The flag is
                    // set when any tag name contains the text. Setting null leaves the previous
                    // fields in place.
                    CurrentItemBatchNumber = new OptionalField<string>(null, _currentItem.Tags.Any(x => x.Name.Contains("Batch Number")));
                    CurrentItemBestBeforeDate = new OptionalField<DateTime?>(null, _currentItem.Tags.Any(x => x.Name.Contains("Best Before Date")));
                }
                OnPropertyChanged(nameof(CurrentItem));
                OnPropertyChanged(nameof(QtyLeftToPick));
            }
        }

        public override bool ValidBatchManagementData() {
            base.ValidBatchManagementData();

            // if no batch management -> always valid
            if (!CurrentItem.BatchManagementList.Any()) {
                return true;
            }

            // Valid only if one batch entry matches both entered values exactly, so a null entered
            // date matches only entries whose date is also null.
            return CurrentItem.BatchManagementList.Any(x =>
                x.BestBeforeDate == CurrentItemBestBeforeDate.Value
                && x.BatchNumber == CurrentItemBatchNumber.Value);
        }

        public int PageCount => ItemsForPick.Count;
        /// <summary>
        /// Matches by reference, so a current item outside ItemsForPick gives FindIndex -1 and page
        /// 0.
        /// </summary>
        public int CurrentPage => ItemsForPick.FindIndex(x => x == CurrentItem) + 1;
        /// <summary>
        /// Short-reported quantity is not subtracted: required 10, picked 4, short 2 still shows 6.
        /// With no current line (the model was reset while its page still shows) it is 0.
        /// </summary>
        public int QtyLeftToPick => CurrentItem == null ? 0 : CurrentItem.RequiredQty - CurrentItem.PickedQty;

        public void SetInitialItemForPick() {
            CurrentItem = ItemsForPick?.FirstOrDefault();
        }

        public async Task GoToNextItem(DirectionEnum direction = DirectionEnum.Forward) {
            int nextIndex = FindNextIndex(direction);
            // An out-of-range index leaves the current line unchanged, so moving past either end
            // does nothing.
            if (nextIndex >= ItemsForPick.Count || nextIndex < 0) {
                return;
            }

            CurrentItem = ItemsForPick[nextIndex];
            OnPropertyChanged(nameof(PageCount));
            OnPropertyChanged(nameof(CurrentPage));
        }

        public bool AnyMoreItemsToBePicked() {
            // Counts short-reported quantity as done and spans every transport bin.
            return ReplenishmentItems.Any(x => x.PickedQty + x.NotPickedQty < x.RequiredQty);
        }

        public bool AnyMoreItemsForCurrentBinToBePicked() {
            // Unlike the check above, looks only at this bin or
            // unassigned lines.
            return ReplenishmentItems.Any(x => x.PickedQty + x.NotPickedQty < x.RequiredQty && (x.TransportBin.Id == TransportBin.Id || x.TransportBin.Id == 0));
        }

        public void UpdateCurrentItemAfterPick(ReplenishmentLinePickUpdateDto replenishmentLinePickUpdate) {
            if (CurrentItem.ReplenishmentLineId != replenishmentLinePickUpdate.ReplenishmentLineId) {
                return;
            }

            CurrentItem.PickedQty += replenishmentLinePickUpdate.PickedQty;
            // Binding the line to the current bin keeps it inside ItemsForPick's bin filter.
            CurrentItem.TransportBin = TransportBin;
            // Only exact completion advances. With required 5, picks of 3 then 2 reach 5, and the
            // line drops out of ItemsForPick. FindNextIndex then gets -1 + 1 = 0, the first
            // remaining line.
            if (CurrentItem.PickedQty == CurrentItem.RequiredQty) {
                GoToNextItem();
            }

            OnPropertyChanged(nameof(QtyLeftToPick));
        }

        public override List<ReplenishmentLineItemModel> GetRemainingItemsForProcess() {
            return ItemsForPick;
        }

        public bool TransportBinFullEnabled() {
            // The full-bin action needs a document in progress and at least one line already
            // picked into this bin.
            return ReplenishmentDocument.Status == ReplenishmentStatusEnum.ReadyToPick
                && ReplenishmentItems.Any(x => x.PickedQty > 0 && x.TransportBin.Id == TransportBin.Id);
        }

        public bool ReplenishmentItemsOrderReversed {
            get => _replenishmentItemsOrderReversed;
            set {
                _replenishmentItemsOrderReversed = value;
                OnPropertyChanged(nameof(ReplenishmentItemsOrderReversed));
            }
        }

        public void ReverseReplenishmentItemsOrder() {
            var items = ReplenishmentItems;
            items.Reverse();

            SetReplenishmentItems(items);
            ReplenishmentItemsOrderReversed = !ReplenishmentItemsOrderReversed;
        }

        public bool SwitchReplenishmentItemForPick(ReplenishmentLineItemModel item) {
            var switchToLine = ReplenishmentItems.IndexOf(item);
            return SwitchItem(switchToLine);
        }

        private int FindNextIndex(DirectionEnum direction = DirectionEnum.Forward) {
            if (ItemsForPick.Count <= 0) {
                return -1;
            }

            // Lines are matched by ReplenishmentLineId. A missing current line gives -1, so Forward
            // yields 0 and Backward yields -2, which GoToNextItem rejects.
            var nextIndex = ItemsForPick.FindIndex(x => x.ReplenishmentLineId == CurrentItem.ReplenishmentLineId);
            switch (direction) {
                case DirectionEnum.Forward: {
                    nextIndex += 1;
                    break;
                }
                case DirectionEnum.Backward: {
                    nextIndex -= 1;
                    break;
                }
            }

            return nextIndex;
        }

        private List<ReplenishmentLineItemModel> ItemsForPick {
            get {
                // Closed documents yield null rather than an empty list.
                if (ReplenishmentDocument.Status == ReplenishmentStatusEnum.Closed) {
                    return default;
                }

                return ReplenishmentItems.Where(x => (x.PickedQty + x.NotPickedQty) < x.RequiredQty && (x.TransportBin.Id == 0 || x.TransportBin.Id == TransportBin.Id)).ToList();
            }
        }

        /// <summary>
        /// The index refers to ReplenishmentItems, not ItemsForPick, so a line outside the pick
        /// filter can become current. -1 (item not found) changes nothing and returns false.
        /// </summary>
        private bool SwitchItem(int index) {
            if (index == -1) {
                return false;
            }

            CurrentItem = ReplenishmentItems[index];
            OnPropertyChanged(nameof(CurrentPage));
            OnPropertyChanged(nameof(PageCount));
            return true;
        }

        public void UpdateCurrentItemAfterReportingStockShortage(ReplenishmentLineUpdateQtyDto replenishmentStockShortageReported) {
            if (CurrentItem.ReplenishmentLineId != replenishmentStockShortageReported.ReplenishmentLineId) {
                return;
            }

            // Every shortage report advances. If it completes the line, the move goes to the first
            // open line. Otherwise it goes to the line after it.
            CurrentItem.NotPickedQty += replenishmentStockShortageReported.NotPickedQty;
            GoToNextItem();
            OnPropertyChanged(nameof(QtyLeftToPick));
        }

        /// <summary>
        /// Stored and announced only; nothing else here reads it.
        /// </summary>
        public IEnumerable<BinItemQuantityResultDto> BatchManagementData {
            get => _batchManagementData;
            set {
                _batchManagementData = value;
                OnPropertyChanged(nameof(BatchManagementData));
            }
        }
    }
}
