/*
 * Wraps the goods-receipt endpoints under "api/v0.2/goodsreceipt" for the mobile app. The calls
 * look up deliveries by header number, lock them, read and update their items, list locked ones,
 * and create deliveries directly or from a template. Each method only builds a relative URL or
 * path and hands it, with any body, to the authenticated HttpClient inherited from
 * AuthenticatedServiceClientBase, so the class keeps no state of its own. Several calls pass false
 * as the last argument, the same slot where ItemsServiceClient.GetItemInfo forwards its
 * handleErrors flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class GoodsReceiptServiceClient : AuthenticatedServiceClientBase, IGoodsReceiptServiceClient
    {
        public GoodsReceiptServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/goodsreceipt")
        {
        }

        public Task<IList<MobileDeliveryItemResultDto>> MobilePut(int id, DeliveryItemsPutDto deliveryItemsPutDto)
        {
            // The UrlBuilder is assigned straight to a string, so it converts implicitly into the
            // relative path built from the id and the "mobile/items" action.
            string urlBuilder = new UrlBuilder().WithId(id).Action("mobile/items");
            return HttpClient.PutAsync<DeliveryItemsPutDto, IList<MobileDeliveryItemResultDto>>(urlBuilder, deliveryItemsPutDto);
        }

        public Task<DeliveryDetailDto> GetByHeaderNr(int deliveryHeaderNr, string locationCode)
        {
            var urlBuilder = new UrlBuilder()
                .WithParam("deliveryHeaderNr", deliveryHeaderNr)
                .WithParam("locationCode", locationCode);
            return HttpClient.GetAsync<DeliveryDetailDto>(urlBuilder, false);
        }

        public Task<bool> Lock(LockDeliveryDto dto)
        {
            // Locking goes to the fixed "lock" path, so the delivery to lock is identified only
            // inside the dto, not in the URL.
            return HttpClient.PutAsync<LockDeliveryDto>("lock", dto, false);
        }

        public Task<IEnumerable<DeliveryItemDto>> GetItems(int id)
        {
            return HttpClient.GetAsync<IEnumerable<DeliveryItemDto>>(new UrlBuilder().WithId(id).Action("items"));
        }

        public Task<IList<DeliveryDetailDto>> GetLocked(string locationCode, string username)
        {
            var urlBuilder = new UrlBuilder("locked")
                .WithParam("locationCode", locationCode).WithParam("username", username);
            return HttpClient.GetAsync<IList<DeliveryDetailDto>>(urlBuilder, false);
        }

        public Task<DeliveryDetailDto> CreateFromTemplate(DeliveryCreateByTemplateDto dto)
        {
            return HttpClient.PostAsync<DeliveryCreateByTemplateDto, DeliveryDetailDto>("template", dto);
        }

        public Task<DeliveryDetailDto> Create(DeliveryCreateDto dto)
        {
            // An empty relative path posts to the base route itself, which is how a plain create
            // differs from the "template" route above.
            return HttpClient.PostAsync<DeliveryCreateDto, DeliveryDetailDto>(string.Empty, dto);
        }
    }
}
