/*
 * Calls the returns endpoints of the version 2 API through the inherited authenticated HttpClient,
 * using routes relative to the base path set in the constructor. Lookups read code tables for
 * reasons and quality classifications, search or list returns, and fetch a return's images as
 * strings. Writes create a return, add its lines and change its status. Every method returns the
 * HTTP task directly without awaiting it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Paging;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class ReturnServiceClient : AuthenticatedServiceClientBase, IReturnServiceClient
    {
        public ReturnServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/returns", ApiVersionEnum.V2)
        {
        }

        public Task<IList<CodeTableValueDto>> GetReasons()
        {
            // A plain string serves as the relative route here, so this reads the reasons code
            // table.
            return HttpClient.GetAsync<IList<CodeTableValueDto>>("reasons", true);
        }

        public Task<IList<CodeTableValueDto>> GetItemQualityClassifications()
        {
            return HttpClient.GetAsync<IList<CodeTableValueDto>>("itemqualityclassification", true);
        }

        public Task<KendoPagedResult<ReturnDto>> GetReturns(ReturnSearchDto returnSearchDto)
        {
            // Each search field is added by name as a query parameter, including the paging and
            // ordering values.
            var b = new UrlBuilder()
                .WithParam("ReturnStatusId", returnSearchDto.ReturnStatusId)
                .WithParam("InvoiceNr", returnSearchDto.InvoiceNr)
                .WithParam("Page", returnSearchDto.Page)
                .WithParam("PageSize", returnSearchDto.PageSize)
                .WithParam("OrderBy", returnSearchDto.OrderBy)
                .WithParam("OrderByDescending", returnSearchDto.OrderByDescending);
            return HttpClient.GetAsync<KendoPagedResult<ReturnDto>>(b, true);
        }

        public Task<IList<ReturnDto>> GetReturns(ReturnStatusEnum status)
        {
            // The enum member's name, not its number, becomes the route segment.
            return HttpClient.GetAsync<IList<ReturnDto>>(status.ToString(), true);
        }

        public Task<ReturnDto> Post(ReturnDto dto)
        {
            // An empty route posts the new return to the base path itself.
            return HttpClient.PostAsync<ReturnDto, ReturnDto>(string.Empty, dto, true);
        }
        /// <summary>
        /// New lines go to the route {returnId}/lines, and the server's updated return DTO is
        /// returned.
        /// </summary>
        public Task<ReturnDto> PostLines(int returnId, IEnumerable<ReturnLineDto> dto)
        {
            var b = new UrlBuilder().WithId(returnId).Action("lines");
            return HttpClient.PostAsync<IEnumerable<ReturnLineDto>, ReturnDto>(b, dto, true);
        }

        public Task<bool> UpdateReturnStatus(int id, ReturnStatusEnum newStatus)
        {
            var b = new UrlBuilder().WithId(id).Action("status");


            // The new status is wrapped in a DTO body, and this PutAsync overload yields a bool.
            return HttpClient.PutAsync<UpdateReturnStatusDto>(b, new UpdateReturnStatusDto(newStatus), true);
        }

        public Task<IList<string>> GetImages(int returnId)
        {
            var b = new UrlBuilder().WithId(returnId).Action("images");
            return HttpClient.GetAsync<IList<string>>(b, true);
        }
    }
}
