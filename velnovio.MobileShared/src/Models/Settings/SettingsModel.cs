/*
 * CreateDefault builds the settings page from the device settings. It wraps each stored value in a
 * named row and keeps the editable rows as properties, so the page can read and watch them. It
 * then groups all rows into three titled sections: general, user preferences and app info. Each
 * section is itself a list of rows with a name, so a grouped list can bind to SettingSections
 * directly.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;

namespace velnovio.MobileShared.Models.Settings
{
    /// <summary>
    /// The settings page's rows, grouped in sections, filled from the device settings.
    /// </summary>
    public class SettingsModel
    {
        /// <summary>
        /// The setters are private, so only CreateDefault fills these properties, while each row's
        /// Value stays writable.
        /// </summary>
        public SettingModel<CursorPositionEnum> DefaultCursorPosition { get; private set; }
        public SettingModel<int> DefaultQuantity { get; private set; }
        public SettingModel<string> Location { get; private set; }
        public SettingModel<ScanningTypeEnum> DefaultScanningType { get; private set; }
        public SettingModel<string> DeviceName { get; private set; }
        public SettingModel<SortingTypeEnum> DefaultSortingType { get; private set; }

        public ObservableCollection<SettingsSectionModel> SettingSections { get; } = new ObservableCollection<SettingsSectionModel>();

        public static SettingsModel CreateDefault(IAppSettings appSettings, IApplication application)
        {
            // Each row starts with the stored value. Setting Value in the initializer raises
            // PropertyChanged, but nothing is subscribed to it yet.
            var model = new SettingsModel
            {
                DefaultCursorPosition = Setting(VelnovioMobileResource.Settings_DefaultCursorPosition, appSettings.DefaultFocusedControl),
                DefaultQuantity = Setting(VelnovioMobileResource.Settings_DefaultQuantityDisplayed, appSettings.DefaultQuantity),
                Location = Setting(VelnovioMobileResource.Location_Pick, appSettings.LocationCode),
                DefaultScanningType = Setting(VelnovioMobileResource.Settings_DefaultScanningType, appSettings.DefaultScanningType),
                DeviceName = Setting(VelnovioMobileResource.DeviceName, appSettings.DeviceName),
                DefaultSortingType = Setting(VelnovioMobileResource.Settings_DefaultSortingType, appSettings.DefaultSortingType)
            };

            // The reload-bins row has a null value and no property, so it is only a list entry,
            // not tied to a stored setting.
            model.SettingSections.Add(new SettingsSectionModel(VelnovioMobileResource.Settings_General, new SettingModel[]
            {
                model.Location,
                model.DeviceName,
                Setting<string>(VelnovioMobileResource.Settings_ReloadBins, null)
            }));
            model.SettingSections.Add(new SettingsSectionModel(VelnovioMobileResource.Settings_UserPreferences, new SettingModel[]
            {
                model.DefaultCursorPosition,
                model.DefaultQuantity,
                model.DefaultScanningType,
                model.DefaultSortingType
            }));
            // The version row is built from the application's reported version and is not kept as
            // a property, so it is shown but never read back.
            model.SettingSections.Add(new SettingsSectionModel(VelnovioMobileResource.Settings_AppInfo, new SettingModel[]
            {
                Setting(VelnovioMobileResource.Settings_AppInfo_Version, application.GetApplicationVersion())
            }));

            return model;
        }

        /// <summary>
        /// T is inferred from the value, so each row gets its setting's type; for example, the
        /// default quantity becomes SettingModel&lt;int&gt;.
        /// </summary>
        private static SettingModel<T> Setting<T>(string name, T value)
        {
            return new SettingModel<T> { Name = name, Value = value };
        }
    }

    /// <summary>
    /// A titled group of settings rows.
    /// </summary>
    public class SettingsSectionModel : List<SettingModel>
    {
        /// <summary>
        /// The given rows are copied into the list here, so later changes to the source sequence do
        /// not show up in it.
        /// </summary>
        public SettingsSectionModel(string sectionName, IEnumerable<SettingModel> settings)
            : base(settings)
        {
            SectionName = sectionName;
        }

        public string SectionName { get; }
    }
}
