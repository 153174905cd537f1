/*
 * Stores string and int values with Xamarin.Essentials Preferences, and each getter returns its
 * default when the key has not been set.
 */
namespace velnovio.Mobile.Helpers
{
	using Xamarin.Essentials;

	public abstract class SettingsBase
	{

		protected string GetSettingValue(string key, string defaultValue = null)
		{
			return Preferences.Get(key, defaultValue);
		}

		protected int GetSettingValue(string key, int defaultValue = 0)
		{
			return Preferences.Get(key, defaultValue);
		}

		protected void SetSettingValue(string key, string value)
		{
			Preferences.Set(key, value);
		}

		protected void SetSettingValue(string key, int value)
		{
			Preferences.Set(key, value);
		}
	}
}
