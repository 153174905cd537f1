/*
 * Holds goods receipt routes under api/v0.2/goodsreceipt for template creation, item lists, status
 * changes, printing, locking, supplier and totals.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static  class GoodsReceipt
        {
            public const string Prefix = "api/v0.2/goodsreceipt";
            public const string CreateGoodsReceiptFromTemplate = "template";
            public const string Items = "items";
            public const string ItemsPaged = "items/paged";
            /// <summary>
            /// SetToInv, SetToCls and SetToNew map to invoice, close and reopen, so the field names
            /// differ from the segments they produce.
            /// </summary>
            public const string SetToInv = "invoice";
            public const string SetToCls = "close";
            public const string SetToNew = "reopen";
            public const string PutItems = "items/{deliveryItemId:int:min(1)}";
            public const string PrintBarcode = "print";
            public const string MobileItems = "mobile/items";
            public const string Lock = "lock";
            public const string Locked = "locked";
            public const string Supplier = "supplier";
            public const string Total = "total";
            public const string ReportData = "{deliveryNumber:int:min(1)}/report/{locationCode}";
            /// <summary>
            /// Nests a delivery item under a delivery: 5/items/9 binds id 5 and deliveryItemId 9.
            /// </summary>
            public const string SpecificDeliveryWithSpecificDeliveryItem = "{id:int:min(1)}/items/{deliveryItemId:int:min(1)}";
        }
    }
}
