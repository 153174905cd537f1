/*
 * Stock movement operation kinds with implicit values from NegativeInventory at 0 to
 * ScanInWithPicklistTransportBin at 12; inserting a member anywhere shifts every later value.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum StockMovementOperationsEnum
    {
        NegativeInventory,
        PositiveInventory,
        NeutralInventory,
        PutToStock,
        PutToStockWithDeliveryDocument,
        RelocateNegative,
        RelocatePositive,
        ReturnFromCustomer,
        ScanInWithPicklist,
        TakeOut,
        ReplenishmentPut,
        PicklistPickWithTransportBin,
        ScanInWithPicklistTransportBin

    }
}
