/*
 * Holds a barcode and its item info for a searchable item process, through
 * ISearchableItemProcessModel.
 */
using velnovio.Mobile.Features.Common.Search;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.ItemInfo
{
	public class ItemInfoProcessModel : ISearchableItemProcessModel
	{
		public string Barcode { get; set; }

		public ItemInfoModel ItemInfo { get; set; }
	}
}
