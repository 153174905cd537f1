/*
 * The three fields a sort needs: the source bin for ordering by location, plus manufacturer and
 * item name for name-based ordering.
 */
namespace velnovio.MobileShared.Interfaces
{
    using Infrastructure.Common.Standard.Dtos.Bins;

    /// <summary>
    /// Models that can be sorted according to their bin location.
    /// </summary>
    public interface ISortable
    { 
        BinDto SourceBin { get; set; }

        /// <summary>
        /// Manufacturer name
        /// </summary>
        string Manufacturer { get; set; }

        /// <summary>
        /// Item Name
        /// </summary>
        string ItemName { get; set; }
    }
}
