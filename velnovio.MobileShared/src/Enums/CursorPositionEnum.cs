/*
 * Chooses which input gets focus first, EAN or quantity; each member carries a resource key so its
 * settings label is localized.
 */
namespace velnovio.MobileShared.Enums
{
    using Resources;

    /// <summary>
    /// Where should the cursor position be placed
    /// </summary>
    public enum CursorPositionEnum
    {
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_CursorPosition_OptionEan))]
        Ean,
        [LocalizedDisplayName(nameof(VelnovioMobileResource.Settings_CursorPosition_OptionQuantity))]
        Quantity
    }
}
