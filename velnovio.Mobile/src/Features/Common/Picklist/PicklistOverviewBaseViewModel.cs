/*
 * Base for picklist overview pages. It sums QuantityToPick over the picklist's active items, split
 * by whether PickedStatus is set. The sums are computed on each read, so Init raises their
 * notifications once the process model is in place.
 */
using System.Collections.Generic;
using System.Linq;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Common.Picklist
{
    /// <summary>
    /// Overview of a picklist's quantities: picked, still to pick and in total (removed lines left out).
    /// </summary>
    public abstract class PicklistOverviewBaseViewModel : ProcessViewModelBase<PicklistProcessModel>
    {
        protected PicklistOverviewBaseViewModel(ICoreMobileServicesFactory coreFactory)
            : base(coreFactory)
        {
        }

        /// <summary>
        /// A missing process model or picklist yields an empty sequence, so all three sums are 0.
        /// </summary>
        private IEnumerable<PicklistItemModel> ActiveItems => ProcessModel?.Picklist?.ItemsActive ?? Enumerable.Empty<PicklistItemModel>();

        /// <summary>
        /// Any non-null PickedStatus counts as picked, so picked plus not picked always equals the
        /// total.
        /// </summary>
        public int PickedItemsQty => ActiveItems.Where(x => x.PickedStatus != null).Sum(x => x.QuantityToPick);

        public int NotPickedItemsQty => ActiveItems.Where(x => x.PickedStatus == null).Sum(x => x.QuantityToPick);

        public int TotalItemsQty => ActiveItems.Sum(x => x.QuantityToPick);

        public override void Init(object initData)
        {
            base.Init(initData);
            RaisePropertyChanged(nameof(PickedItemsQty));
            RaisePropertyChanged(nameof(NotPickedItemsQty));
            RaisePropertyChanged(nameof(TotalItemsQty));
        }
    }
}
