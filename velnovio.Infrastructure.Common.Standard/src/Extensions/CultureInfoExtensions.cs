using System.Globalization;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Extensions
{
    public static class CultureInfoExtensions
    {
        /// <summary>
        /// The velnovio language of a culture by its language; other languages fall back to English.
        /// </summary>
        public static VelnovioLanguageIdEnum ToVelnovioLanguageId(this CultureInfo culture)
        {
            switch (culture?.TwoLetterISOLanguageName)
            {
                case "de":
                    return VelnovioLanguageIdEnum.German;
                case "fr":
                    return VelnovioLanguageIdEnum.French;
                default:
                    return VelnovioLanguageIdEnum.English;
            }
        }
    }
}
