/*
 * Read-write user preferences: focused input, default quantity and scanning type, relocate source
 * bin, location and device names, whether the suggested-bin panel starts expanded in put-to-stock
 * and take-from-stock, a cap on quantity per replenishment, and the sort order.
 */
namespace velnovio.MobileShared.Interfaces
{
    using Enums;

    /// <summary>
    /// Contains application settings.
    /// </summary>
    public interface IAppSettings
    {
        CursorPositionEnum DefaultFocusedControl { get; set; }

        int DefaultQuantity { get; set; }

        string RelocateSourceBin { get; set; }

        string LocationCode { get; set; }
        
        ScanningTypeEnum DefaultScanningType { get; set; }

        string DeviceName { get; set; }

        bool PutToStockSuggestedBinsExpanded { get; set; }

        bool TakeFromStockSuggestedBinsExpanded { get; set; }

        int ReplenishmentMaxQtyPerReplenishment { get; set; }

        SortingTypeEnum DefaultSortingType { get; set; }
    }
}
