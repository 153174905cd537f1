/*
 * Gives the current language as an enum id, an int id and a two-letter code, using the ILocalize
 * platform service. Each value is worked out on first read and cached. A result of Unknown, or an
 * empty code, is not cached, so the culture is looked up again on the next read.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Providers.Interfaces;
using Xamarin.Forms;


namespace velnovio.Mobile.Providers
{
	public class LanguageProvider : ILanguageProvider
	{
		private readonly ILocalize _localizeService;
		private VelnovioLanguageIdEnum _velnovioLanguageIdEnum;
		private string _languageCode;

		public LanguageProvider()
		{
			_localizeService = DependencyService.Get<ILocalize>();
		}
		
		public VelnovioLanguageIdEnum LanguageIdEnum
		{
			get
			{
				if (_velnovioLanguageIdEnum == VelnovioLanguageIdEnum.Unknown)
				{
					// The culture is read only while the cached value is Unknown, so a later
					// change of device language is not picked up once a known id is cached.
					_velnovioLanguageIdEnum = _localizeService.GetCurrentCultureInfo().ToVelnovioLanguageId();
				}

				return _velnovioLanguageIdEnum;
			}
		}

		public int LanguageId => (int) LanguageIdEnum;

		public string LanguageCode
		{
			get
			{
				if (string.IsNullOrEmpty(_languageCode))
				{
					// For a culture such as "de-DE", this gives "de".
					_languageCode = _localizeService.GetCurrentCultureInfo().TwoLetterISOLanguageName;
				}

				return _languageCode;
			}
		}
	}
}
