/*
 * Reads and writes app settings through SettingsBase under three key scopes: plain keys shared on
 * the device, database keys prefixed with "db:" and the client id, and user keys prefixed with
 * "u:" and the signed-in username. The login settings and authentication service are wrapped in
 * Lazy, so they are resolved only when a scoped setting is first used. Database-scoped reads
 * return the default, and writes are skipped, while no client id is set. User-scoped reads return
 * the default while nobody is authenticated, and user-scoped writes throw. Enums and booleans are
 * stored as ints, with booleans stored as 0 or 1.
 */
using System;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Services.Authentication;

namespace velnovio.Mobile.Helpers
{
	public class AppSettings : SettingsBase, IAppSettings
	{
		readonly Lazy<ILoginSettings> _loginSettings;
		readonly Lazy<IAuthenticationService> _authService;

		public AppSettings(Lazy<ILoginSettings> loginSettings, Lazy<IAuthenticationService> authService)
		{
			_loginSettings = loginSettings;
			_authService = authService;
		}

		/// <summary>
		/// Scoped per client. With ClientId "ABC", the value is stored under the key
		/// "db:ABC:LocationCode".
		/// </summary>
		public string LocationCode
		{
			get => GetDatabaseSettingValue("LocationCode");
			set => SetDatabaseSettingValue("LocationCode", value);
		}

		public string RelocateSourceBin
		{
			get => GetSettingValue("RelocateSourceBin", (string) null);
			set => SetSettingValue("RelocateSourceBin", value);
		}

		public string DeviceName
		{
			get => GetSettingValue("DeviceName", "");
			set => SetSettingValue("DeviceName", value);
		}

		public virtual int DefaultQuantity
		{
			get => GetUserSettingValue("DefaultQuantity", 1);
			set => SetUserSettingValue("DefaultQuantity", value);
		}

		/// <summary>
		/// Stored as the enum's int value, and the Ean position is used when nothing is stored or
		/// nobody is authenticated.
		/// </summary>
		public virtual CursorPositionEnum DefaultFocusedControl
		{
			get => (CursorPositionEnum) GetUserSettingValue("DefaultFocusedControl", (int) CursorPositionEnum.Ean);
			set => SetUserSettingValue("DefaultFocusedControl", (int) value);
		}

		public virtual ScanningTypeEnum DefaultScanningType
		{
			get => (ScanningTypeEnum) GetUserSettingValue("DefaultScanningType", (int) ScanningTypeEnum.HardwareScanner);
			set => SetUserSettingValue("DefaultScanningType", (int) value);
		}

		/// <summary>
		/// Convert.ToInt32 turns true into 1 and false into 0, and Convert.ToBoolean turns any
		/// nonzero stored int back into true.
		/// </summary>
		public virtual bool PutToStockSuggestedBinsExpanded
		{
			get => Convert.ToBoolean(GetUserSettingValue("PutToStockSuggestedBinsExpanded", Convert.ToInt32(false)));
			set => SetUserSettingValue("PutToStockSuggestedBinsExpanded", Convert.ToInt32(value));
		}

		public virtual bool TakeFromStockSuggestedBinsExpanded
		{
			get => Convert.ToBoolean(GetUserSettingValue("TakeFromStockSuggestedBinsExpanded", Convert.ToInt32(false)));
			set => SetUserSettingValue("TakeFromStockSuggestedBinsExpanded", Convert.ToInt32(value));
		}

		public virtual int ReplenishmentMaxQtyPerReplenishment
		{
			get => GetUserSettingValue("ReplenishmentMaxQtyPerReplenishment", 0);
			set => SetUserSettingValue("ReplenishmentMaxQtyPerReplenishment", value);
		}

		/// <summary>
		/// Uses the unscoped accessors, so one value is shared by every user and client on the
		/// device.
		/// </summary>
		public virtual SortingTypeEnum DefaultSortingType
		{
			get => (SortingTypeEnum)GetSettingValue("DefaultSortingType", (int)SortingTypeEnum.Default);
			set => SetSettingValue("DefaultSortingType", (int)value);
		}
		#region private properties

		string GetDatabaseSettingValue(string property, string defaultValue = null)
		{
			return string.IsNullOrEmpty(_loginSettings.Value.ClientId)
				? defaultValue
				: GetSettingValue(GetPropertyNameForDatabaseSetting(property), defaultValue);
		}

		void SetDatabaseSettingValue(string property, string value)
		{
			if (!string.IsNullOrEmpty(_loginSettings.Value.ClientId))
			{
				SetSettingValue(GetPropertyNameForDatabaseSetting(property), value);
			}
		}

		string GetPropertyNameForUserSetting(string property)
		{
			// Callers check IsAuthenticated before calling this, because it reads User.Username.
			// For username "u1", "DefaultQuantity" becomes "u:u1:DefaultQuantity".
			return "u:" + _authService.Value.User.Username + ":" + property;
		}

		string GetPropertyNameForDatabaseSetting(string property)
		{
			return "db:" + _loginSettings.Value.ClientId + ":" + property;
		}

		string GetUserSettingValue(string property, string defaultValue = null)
		{
			return _authService.Value.IsAuthenticated
				? GetSettingValue(GetPropertyNameForUserSetting(property), defaultValue)
				: defaultValue;
		}

		int GetUserSettingValue(string property, int defaultValue = 0)
		{
			return _authService.Value.IsAuthenticated
				? GetSettingValue(GetPropertyNameForUserSetting(property), defaultValue)
				: defaultValue;
		}

		void SetUserSettingValue(string property, string value)
		{
			if (!_authService.Value.IsAuthenticated)
			{
				throw new Exception("Can not save user settings for user without authentication information!");
			}

			SetSettingValue(GetPropertyNameForUserSetting(property), value);
		}

		void SetUserSettingValue(string property, int value)
		{
			if (!_authService.Value.IsAuthenticated)
			{
				throw new Exception("Can not save user settings for user without authentication information!");
			}

			SetSettingValue(GetPropertyNameForUserSetting(property), value);
		}
		#endregion
	}
}
