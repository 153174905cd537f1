using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    /// <summary>
    /// Types of item code
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    public enum ItemCodeTypeEnum
    {
        /// <summary>
        /// Barcode
        /// </summary>
        [LocalizedDescription("Barcode", LocalizedDescriptionType.Default)]
        Barcode = 1,
        /// <summary>
        /// Shop code
        /// </summary>
        [LocalizedDescription("ItemCodeShop_Header", LocalizedDescriptionType.Default)]
        ShopCode = 2,
        /// <summary>
        /// Internal code
        /// </summary>
        [LocalizedDescription("ItemCodeInternal_Header", LocalizedDescriptionType.Default)]
        InternalCode = 3,
        /// <summary>
        /// Supplier code
        /// </summary>
        [LocalizedDescription("ItemCodeSupplier_Header", LocalizedDescriptionType.Default)]
        SupplierCode = 4,
        /// <summary>
        /// Internal Code 2
        /// </summary>
        [LocalizedDescription("Internal code 2", LocalizedDescriptionType.Default)]
        InternalCode2 = 5
    }
}
