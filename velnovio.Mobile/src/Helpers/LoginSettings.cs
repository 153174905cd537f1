/*
 * Stores the login client id and the API base address as device-wide preferences.
 */
using System;
using velnovio.MobileShared.Interfaces;

namespace velnovio.Mobile.Helpers
{
	public class LoginSettings : SettingsBase, ILoginSettings
	{

		public string ClientId
		{
			get => GetSettingValue("ClientId", (string) null);
			// The id is upper-cased before it is saved, so "abc" and "ABC" share the same "db:"
			// setting keys.
			set => SetSettingValue("ClientId", value.ToUpper());
		}

		public Uri ApiUri
		{
			// The fixed default address is used until an address has been saved.
			get => new Uri(GetSettingValue("ApiUri", "https://api.service.example/"));
			set => SetSettingValue("ApiUri", value.ToString());
		}	
	}
}
