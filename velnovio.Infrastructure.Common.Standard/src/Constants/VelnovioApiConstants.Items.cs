/*
 * Holds item segments with no Prefix, covering inventory, bins, logs, export marking,
 * reservations, barcode lookups and stock moves by id.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Items
        {
            public const string Inventory = "inventory";
            public const string Bins = "bins";
            public const string BinItemLog = "binitemlog";
            public const string MarkForExport = "markforexport";
            public const string Info = "info";
            public const string ValidateLastBunleItemDelete = "validatebundleitemdelete";
            public const string OpenPurchaseOrdersForItem = "openpurchaseordersforitem";
            public const string ItemReservations = "reservations";
            /// <summary>
            /// itemCode is unconstrained text placed before the literal, for example
            /// ABC123/itemfrombarcode.
            /// </summary>
            public const string GetItemFromBarcode = "{itemCode}/itemfrombarcode";
            /// <summary>
            /// Adds a picklist id for which 0 is accepted, so ABC123/itemfrombarcode/0 matches.
            /// </summary>
            public const string GetItemFromBarcodeWithPicklistId = "{itemCode}/itemfrombarcode/{picklistId:int:min(0)}";
            public const string Id = "{id:int:min(1)}";
            public const string Matches = "{id:int:min(1)}/matches";
            public const string Mobile = "mobile";
            public const string ItemInfoById = "info/{itemId:int:min(1)}";
            /// <summary>
            /// PutById, PutToStockById and TakeFromStockById all hang off the same id: 5/stock,
            /// 5/puttostock and 5/takefromstock.
            /// </summary>
            public const string PutById = "{id:int:min(1)}/stock";
            public const string PutToStockById = "{id:int:min(1)}/puttostock";
            public const string TakeFromStockById = "{id:int:min(1)}/takefromstock";
            public const string SpecialInfoById = "{id:int:min(1)}/specialinfo";
            /// <summary>
            /// Uses min(0), so 0/historicalSupplierPrices matches here, while the other id routes
            /// need 1 or more.
            /// </summary>
            public const string HistoricalSupplierPricesById = "{itemId:int:min(0)}/historicalSupplierPrices";
        }
    }
}
