/*
 * Applications that perform stock movements, numbered implicitly from Mobile at 0 to Picklist at
 * 3.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum StockMovementOperationsApplicationEnum
    {
        Mobile,
        Picco,
        ShippingClient_A,
        Picklist
    }
}
