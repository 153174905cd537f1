/*
 * Settings choice between scanning with the device camera or a hardware scanner, each with a
 * localized display name.
 */
namespace velnovio.MobileShared.Enums
{
    using Resources;

    public enum ScanningTypeEnum
    {
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_ScanningType_OptionCamera))]
        DeviceCamera,
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_ScanningType_OptionHardwareScanner))]
        HardwareScanner
    }
}
