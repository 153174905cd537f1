/*
 * Declares awaitable delivery calls. They fetch a delivery by header number and location code,
 * lock one, send item updates by id and list its items. GetLocked lists deliveries by location
 * code and username, and new deliveries come either from a template DTO or from a create DTO.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IGoodsReceiptServiceClient
    {
        #region Public Methods and Operators
        Task<DeliveryDetailDto> GetByHeaderNr(int deliveryHeaderNr, string locationCode);

        Task<bool> Lock(LockDeliveryDto dto);

        Task<IList<MobileDeliveryItemResultDto>> MobilePut(int id, DeliveryItemsPutDto deliveryItemsPutDto);

        Task<IEnumerable<DeliveryItemDto>> GetItems(int id);

        Task<IList<DeliveryDetailDto>> GetLocked(string locationCode, string username);

        Task<DeliveryDetailDto> CreateFromTemplate(DeliveryCreateByTemplateDto dto);

        Task<DeliveryDetailDto> Create(DeliveryCreateDto dto);

        #endregion
    }
}
