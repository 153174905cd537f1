using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Common.Picklist
{
    /// <summary>
    /// A picklist line short in its bin, to be picked from other bins.
    /// </summary>
    public class PickFromAnotherBinProcessModel
    {
        public int Quantity { get; set; }
        public int PickedQuantity { get; set; }
        public ItemInfoModel ItemInfo { get; set; }
        public BinDto Bin { get; set; }
        public PicklistProcessModel Picklist { get; set; }
    }
}
