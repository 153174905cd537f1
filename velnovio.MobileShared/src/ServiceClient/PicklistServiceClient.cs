/*
 * Drives the picking workflow against "api/v0.2/picklist": listing active picklists for a
 * location, reading a picklist's lines, removing items, marking items picked and managing box
 * numbers. Most methods just build a URL and call the inherited HttpClient, but GetPicklistDetail
 * also filters the returned lines by bin group on the client. The box methods check a range of box
 * numbers, assign numbers by range or as a list, and read boxes back by picklist or by box number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class PicklistServiceClient : AuthenticatedServiceClientBase, IPicklistServiceClient
    {
        public PicklistServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/picklist")
        {
        }

        public async Task<IList<PicklistDto>> GetActivePicklists(string forLocation, bool onlyParent = false, bool hide1SS = false)
        {
            // All three flags are always sent, including their false defaults.
            var urlBuilder = new UrlBuilder()
                .WithParam("forLocation", forLocation)
                .WithParam("onlyParent", onlyParent)
                .WithParam("hide1SS", hide1SS);
            return await HttpClient.GetAsync<IList<PicklistDto>>(urlBuilder, false);
        }

        public async Task<IList<PicklistDetailDto>> GetPicklistDetail(int id, bool excludeSplitPicklistItems, PicklistGroupItemsOptionsEnum groupItems = PicklistGroupItemsOptionsEnum.None, string binGroup = null)
        {
            var urlBuilder = new UrlBuilder()
                .WithId(id)
                .WithParam("groupItems", (int)groupItems)
                .WithParam("excludeSplitPicklistItems", excludeSplitPicklistItems);
            IList<PicklistDetailDto> picklistDetailResult = await HttpClient.GetAsync<IList<PicklistDetailDto>>(urlBuilder, false);
            // Bin-group filtering happens after the response arrives, not on the server. An empty
            // or null binGroup skips it and returns every line.
            if (!string.IsNullOrEmpty(binGroup))
            {
                // The comparison ignores case, so a binGroup of "a" keeps lines whose Bin.Group is
                // "A".
                picklistDetailResult = picklistDetailResult.Where(x => string.Equals(x.Bin.Group, binGroup, System.StringComparison.OrdinalIgnoreCase)).ToList();
                // When no line matches, null is returned rather than an empty list, so callers
                // must handle null.
                if (picklistDetailResult.Count == 0) picklistDetailResult = null;
            }
            return picklistDetailResult;
        }

        public async Task<bool> DeleteItemFromPicklist(int id, int binId, int itemId, int quantity, int? orderlineId = default)
        {
            // The line to remove is identified by bin, item and quantity, plus an optional order
            // line id, all sent as query parameters on a DELETE.
            var urlBuilder = new UrlBuilder()
                .WithId(id)
                .WithParam("BinId", binId)
                .WithParam("ItemId", itemId)
                .WithParam("Quantity", quantity)
                .WithParam("OrderlineId", orderlineId);
            return await HttpClient.DeleteAsync(urlBuilder);
        }

        public async Task<PicklistPickingProgressDto> MarkItemAsPicked(int id, int binId, int itemId)
        {
            // The picklist, bin and item ids travel in the body, and the reply comes back as the
            // same dto type.
            var dto = new PicklistPickingProgressDto { PicklistId = id, BinId = binId, ItemId = itemId };
            return await HttpClient.PutAsync<PicklistPickingProgressDto, PicklistPickingProgressDto>("pickingProgress", dto, false);
        }

        public Task<ChangeBoxRangeResultDto> ChangeBoxRange(int picklistId, string locationId, int startBox, int endBox)
        {
            var urlBuilder = new UrlBuilder().WithId(picklistId).Action("changeboxrange");
            // The start and end box go in the body, while the picklist id is in the URL.
            var dto = new ChangeBoxRangeDto{ LocationId = locationId, StartBox = startBox, EndBox = endBox};
            return HttpClient.PutAsync<ChangeBoxRangeDto, ChangeBoxRangeResultDto>(urlBuilder, dto, false);
        }

        public Task<CheckBoxRangeResultDto> CheckBoxRange(int numberOfPackages, int startBox, string locationId,
            bool expressBoxes = false, int? endBox = default, int? excludePicklistId = default)
        {
            // The excludePicklistId argument is sent under the key "excludePicklistNr".
            UrlBuilder urlBuilder = new UrlBuilder().Action("checkboxrange")
                .WithParam("numberOfPackages", numberOfPackages).WithParam("startBox", startBox)
                .WithParam("locationId", locationId)
                .WithParam("expressBoxes", expressBoxes)
                .WithParam("endBox", endBox)
                .WithParam("excludePicklistNr", excludePicklistId);
            return HttpClient.GetAsync<CheckBoxRangeResultDto>(urlBuilder, false);
        }

        public Task<IList<PicklistBoxDto>> GetDefinedBoxes(int picklistId)
        {
            UrlBuilder urlBuilder = new UrlBuilder().WithId(picklistId).Action("boxes");
            return HttpClient.GetAsync<IList<PicklistBoxDto>>(urlBuilder, false);
        }

        public Task<bool> DefineBoxes(int picklistId, int[] boxNumbers)
        {
            // The box numbers travel as the list query parameter "boxNrs".
            var urlBuilder =  new UrlBuilder().WithId(picklistId).Action("boxes").WithListParam("boxNrs", boxNumbers);
            return HttpClient.PostAsync<bool, bool>(urlBuilder, true);
        }

        public Task<PicklistBoxDto> GetPicklistBoxByBoxNr(int boxNr)
        {
            // A box is looked up by its number alone, without a picklist id.
            UrlBuilder urlBuilder = new UrlBuilder().Action("box").WithParam("boxNr", boxNr);
            return HttpClient.GetAsync<PicklistBoxDto>(urlBuilder, false);
        }
    }
}
