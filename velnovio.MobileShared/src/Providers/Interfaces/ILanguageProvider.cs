/*
 * Exposes the current language three ways: as an enum, as an integer id and as a language code.
 */
namespace velnovio.MobileShared.Providers.Interfaces
{
    using velnovio.Infrastructure.Common.Standard.Enums;

    public interface ILanguageProvider
    {
        VelnovioLanguageIdEnum LanguageIdEnum { get; }

        int LanguageId { get; }

        string LanguageCode { get; }
    }
}
