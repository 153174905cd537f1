/*
 * Contract for inbound delivery work: try to lock a delivery and get a validation result, submit
 * the scanned items and get back the cleared process model, and unlock and close a delivery by id.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Mobile.Features.Delivery;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Services.Delivery
{
    public interface IDeliveryService
    {
        Task<DeliveryProcessModel> SubmitAndClearScannedItems(DeliveryProcessModel processModel);
        Task<bool> UnlockAndClose(int deliveryId);
        Task<ValidationResult> TryLockDelivery(DeliveryDetailDto deliveryDetail);
    }
}
