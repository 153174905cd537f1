using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Common.Picklist
{
    /// <summary>
    /// The bins of one location, as a group of the bin list.
    /// </summary>
    public class BinsGroupedByLocationModel : RangeObservableCollection<BinModel>
    {
        public BinsGroupedByLocationModel(string locationCode)
        {
            LocationCode = locationCode;
        }

        public string LocationCode { get; }
    }
}
