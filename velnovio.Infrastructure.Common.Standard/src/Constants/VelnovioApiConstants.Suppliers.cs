/*
 * Holds supplier lookups by supplier orders, and by id with open orders at an unconstrained
 * locationCode, for example 3/openOrders/L1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Suppliers
        {
            public const string BySupplierOrders = "bySupplierOrders";
            public const string WithOpenOrders = "{id:int:min(1)}/openOrders/{locationCode}";
        }
    }
}
