/*
 * Holds order line routes nested under a supplier order id. The ids only need to parse as int, so
 * 0 and negative values match too.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Orderlines
        {
            public const string ResourceRoute = "{supplierOrderId:int}/orderlines";
            public const string SpecificResourceRoute = "{supplierOrderId:int}/orderlines/{orderlineId:int}";
        }
    }
}
