/*
 * Holds the picklist state for one picking process: InitializeModel builds a fresh PicklistModel
 * from the fetched detail rows and the options passed in, replacing any earlier one. The getters
 * read from that model. InitializeModel must run before either getter.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using System.Collections.Generic;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public class PicklistProcessModel : NotifyPropertyChangedBase, IPicklistProcessModel
    {
        public PicklistModel Picklist { get; private set; }

        public void InitializeModel(int id, bool isOneScanShipping, IList<PicklistDetailDto> picklistDetail, bool excludeSplitPicklists, string binGroup = null, int index = 0, bool IsBoxPhysicallyFullEnabled = false, string transportBin = "")
        {
            Picklist = new PicklistModel(id, isOneScanShipping, picklistDetail, excludeSplitPicklists, binGroup, index, IsBoxPhysicallyFullEnabled, transportBin);
        }

        public void InitializeTransportBin(BinDto bin)
        {
        }

        public void InitializeTransportBins(List<BinDto> bins)
        {
        }

        /// <summary>
        /// Reads through Picklist, so calling this before InitializeModel throws a
        /// NullReferenceException.
        /// </summary>
        public int GetPicklistId()
        {
            return Picklist.Id;
        }

        public int? GetOrdersOnPicklist()
        {
            return Picklist.OrdersOnPicklist;
        }
    }
}
