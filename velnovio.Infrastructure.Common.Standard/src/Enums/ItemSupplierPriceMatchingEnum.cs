using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    /// <summary>
    ///     Types of how ItemSuppliers is connected to Wholesale_PriceImportLine
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    public enum ItemSupplierPriceMatchingEnum
    {
        /// <summary>
        /// The wholesale_ price import line matching by Supplier and Delivery (SupplierAlias) and there's only one match on item code/barcode.
        /// </summary>
        [LocalizedDescription("ItemSupplierPriceMatch_Delivery", LocalizedDescriptionType.Default)]
        Delivery = 1,
        /// <summary>
        /// The wholesale_ price import line matching by Supplier and Delivery (SupplierAlias) using relation of nearest related delivery suppliers on item code/barcode.
        /// </summary>
        [LocalizedDescription("ItemSupplierPriceMatch_NearestDelivery", LocalizedDescriptionType.Default)]
        NearestDelivery = 3,
        /// <summary>
        /// The wholesale_ price import line did not find any matching item with this price import line.
        /// </summary>
        [LocalizedDescription("ItemSupplierPriceMatch_NoMatch", LocalizedDescriptionType.Default)]
        NoMatch = 4,
        /// <summary>
        /// The wholesale_ price import line matching manually update thru API.
        /// </summary>
        [LocalizedDescription("ItemSupplierPriceMatch_ManuallyUpdate_API", LocalizedDescriptionType.Default)]
        ManuallyUpdate_API = 5,
        /// <summary>
        /// The wholesale_ price import line matching manually update thru WEB.
        /// </summary>
        [LocalizedDescription("ItemSupplierPriceMatch_ManuallyUpdate_WEB", LocalizedDescriptionType.Default)]
        ManuallyUpdate_WEB = 6,
        /// <summary>
        /// The wholesale_ price import line did not find any matching item with this price import line.
        /// </summary>
        [LocalizedDescription("ItemSupplierPriceMatch_NoMatch_deleted", LocalizedDescriptionType.Default)]
        NoMatch_deleted = 7
    }
}
