using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using System;
using System.Linq;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Stock
{
    /// <summary>
    /// A recorded stock shortage of one item in one bin. Resolved shows whether the shortage is
    /// closed.
    /// </summary>
    public class StockShortageDto
    {
        //
        // Summary:
        //     Get or set Id property
        public virtual int Id { get; set; }
        //
        // Summary:
        //     Get or set CreatedDate property
        public DateTime CreatedDate { get; set; }
        //
        // Summary:
        //     Get or set ItemId property
        public virtual int ItemId { get; set; }
        //
        // Summary:
        //     Get or set BinId property
        public virtual int BinId { get; set; }
        //
        // Summary:
        //     Get or set PicklistId property. Can be empty.
        public int? PicklistId { get; set; }
        //
        // Summary:
        //     Get or set ReplenishmentId property
        public int? ReplenishmentId { get; set; }
        //
        // Summary:
        //     Get or set Resolved property. If no more items from that missing bin
        //     found.
        public virtual bool Resolved { get; set; }
        //
        // Summary:
        //     Get or set BinDto property
        public BinDto Bin { get; set; }
        //
        // Summary:
        //     Get or set ItemInfoDto property
        public ItemInfoDto ItemInfo { get; set; }
        //
        // Summary:
        //     Get or set CreatedByUserName property
        public string CreatedByUserName { get; set; }
    }
}
