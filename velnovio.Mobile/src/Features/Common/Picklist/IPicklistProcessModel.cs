/*
 * Contract for picklist process models, set up from a picklist id, its detail lines and optional
 * bin group, index and transport bin settings, and later queried for the picklist id.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using System.Collections.Generic;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public interface IPicklistProcessModel
    {
        void InitializeModel(int id, bool isOneScanShipping, IList<PicklistDetailDto> picklistDetail, bool excludeSplitPicklists, string binGroup = null, int index = 0, bool IsBoxPhysicallyFullEnabled = false, string transportBin = "");

        void InitializeTransportBin(BinDto transportBin);

        void InitializeTransportBins(List<BinDto> transportBins);

        int GetPicklistId();

        /// <summary>
        /// Nullable, so an implementation may report no order count.
        /// </summary>
        int? GetOrdersOnPicklist();
    }
}
