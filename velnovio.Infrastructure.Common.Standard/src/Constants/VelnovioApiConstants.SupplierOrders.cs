/*
 * Holds supplier order routes under api/v0.2/supplierorders for export, the newest, overdue and
 * ordered lists, move availability and lookup by number.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class SupplierOrders
        {
            public const string Prefix = "api/v0.2/supplierorders";
            public const string SupplierOrdersExport = "export";
            public const string Newest = "newest";
            public const string Overdue = "overdue";
            public const string Ordered = "ordered";
            /// <summary>
            /// supplierOrderId only needs to parse as int, so 0 matches here, unlike Id, which
            /// needs 1 or more.
            /// </summary>
            public const string AvailableForMove = "availableformove/{supplierOrderId:int}";
            public const string GetBySupplierOrderNr = "{supplierOrderNr:int}/getBySupplierOrderNr";
            public const string Id = "{id:int:min(1)}";
        }
    }
}
