/*
 * View model listing the delivery's scanned items, typed to DeliveryProcessModel and otherwise
 * inherited from ScannedItemsViewModelBase unchanged.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryScannedItemsViewModel : ScannedItemsViewModelBase<DeliveryProcessModel>
    {
        public DeliveryScannedItemsViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }
    }
}
