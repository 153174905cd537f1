/*
 * Sorting options for item lists: the default order, or by manufacturer and item name; each option
 * is labelled through a localized resource key.
 */
namespace velnovio.MobileShared.Enums
{
    using Resources;

    /// <summary>
    /// Sorting type options
    /// </summary>
    public enum SortingTypeEnum
    {
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_SortingType_OptionDefault))]
        Default,
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_SortingType_OptionManufacturerAndItemName))]
        ByManufacturerAndItemName
    }
}
