/*
 * Delivery page for the scanned-items list, with all behaviour inherited from
 * ScannedItemsPageBase.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryScannedItemsPage : ScannedItemsPageBase
    {
    }
}
