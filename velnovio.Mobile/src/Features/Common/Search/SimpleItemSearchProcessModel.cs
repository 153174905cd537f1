using System.Collections.Generic;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Common.Search
{
    /// <summary>
    /// Holds the items an item search found, which the search result screen lists.
    /// </summary>
    public class SimpleItemSearchProcessModel
    {
        public IList<ItemInfoModel> Results { get; set; }

        /// <summary>
        /// If searching only for Bin
        /// </summary>
        public bool IsBinSearch { get; set; }
    }
}
