/*
 * Shipping seal languages as lowercase two-letter codes; en is 0 and the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.ShippingSeal
{
    /// <summary>
    /// ShippingSealLanguageEnum.
    /// </summary>
    public enum ShippingSealLanguageEnum
    {
        en,
        de,
        fr
    }
}
