/*
 * Portrait or landscape display choice, each labelled in settings through a localized resource
 * key.
 */
namespace velnovio.MobileShared.Enums
{
    using Resources;

    public enum DisplayOrientationEnum
    {
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_PortraitOrientation))]
        Portrait,
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_LandscapeOrientation))]
        Landscape
    }
}
