/*
 * Warehouse programs in listing order; members take implicit values from 0 (PutToStock) to 14
 * (Example) in declared order, so moving a line changes its value.
 */
namespace velnovio.MobileShared.Enums
{
    /// <summary>
    /// Programs listing order
    /// </summary> 
    public enum ProgramsListOrderEnum
    {
        PutToStock,
        TakeFromStock,
        Replenishment,
        Relocate,
        Inventory,
        BinInventory,
        Delivery,
        OnDemandDelivery,
        PickToBox,
        Picklist,
        ScanIn,
        Returns,
        ItemInfo,
        BinInfo,
        Example
    }
}
