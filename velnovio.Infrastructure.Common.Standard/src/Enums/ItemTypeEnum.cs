using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    /// <summary>
    /// Types of Item
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    public enum ItemTypeEnum
    {
        /// <summary>
        /// Artikel of normal ItemType
        /// </summary>
        [LocalizedDescription("NormalItemType", LocalizedDescriptionType.Default)]
        Artikel = 0,

        /// <summary>
        /// Item of type bundle
        /// </summary>
        [LocalizedDescription("BundleItemType", LocalizedDescriptionType.Default)]
        Bundle = 1

    }
}
