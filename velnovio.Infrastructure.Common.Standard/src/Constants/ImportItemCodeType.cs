/*
 * Item code kinds numbered 1 to 7, so a default 0 matches no member.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public enum ImportItemCodeType
    {
        Barcode = 1,
        ShopItemCode = 2,
        InternalItemCode = 3,
        SupplierItemCode = 4,
        Sku = 5,
        ExternalVariationId = 6,
        ExternalCatalogItemId = 7
    }
}
