/*
 * Shows the app's settings as a grouped list bound to a SettingsModel and writes every change
 * straight back to IAppSettings. The constructor builds the model and subscribes one handler per
 * setting model, and each handler copies that model's Value into the stored settings whenever the
 * model raises PropertyChanged. A tapped row is routed by comparing its Name with localized
 * resource strings. An action sheet, a detail page or a remote location lookup then assigns the
 * model's Value, and that assignment is what triggers the save. Reloading bins shows a snackbar
 * for as long as the load runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Settings;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.MobileShared.Services.Stock;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : VelnovioMobilePageBase
    {
        private readonly IAppSettings _appSettings;
        /// <summary>
        /// Wrapped in Lazy so the locations client and bin service are only created when the
        /// location row or the reload-bins row is tapped; the other rows never touch them.
        /// </summary>
        private readonly Lazy<ILocationsServiceClient> _locationsServiceClient;
        private readonly Lazy<IBinService> _binService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Serves as the page's BindingContext, and its per-setting objects are handed to detail
        /// pages, so edits made there reach the same PropertyChanged handlers as edits made here.
        /// </summary>
        public SettingsModel Model { get; set; }

        public SettingsPage(IAppSettings appSettings,
                            Lazy<ILocationsServiceClient> locationsServiceClient,
                            IApplicationProvider applicationProvider,
                            IAnalyticsService analyticsService,
                            Lazy<IBinService> binService)
        {
            _appSettings = appSettings;
            _locationsServiceClient = locationsServiceClient;
            _analyticsService = analyticsService;
            _binService = binService;

            InitializeComponent();

            // Built after InitializeComponent and then assigned as BindingContext, so the
            // ListView's SettingSections binding resolves against this model.
            Model = SettingsModel.CreateDefault(appSettings, applicationProvider.GetApplicationService());
            BindingContext = Model;

            // Subscribed once, here. Each handler ignores the sender and the property name and
            // stores the current Value, so any PropertyChanged raised by a setting model, even for
            // another property, rewrites the stored setting.
            Model.DefaultCursorPosition.PropertyChanged += DefaultCursorPositionOnPropertyChanged;
            Model.DefaultQuantity.PropertyChanged += DefaultQuantityOnPropertyChanged;
            Model.Location.PropertyChanged += LocationOnPropertyChanged;
            Model.DefaultScanningType.PropertyChanged += DefaultScanningTypeOnPropertyChanged;
            Model.DeviceName.PropertyChanged += DefaultDeviceNameOnPropertyChanged;
            Model.DefaultSortingType.PropertyChanged += DefaultSortingTypeOnPropertyChanged;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs every time the page becomes visible, so coming back from a detail page sends
            // another view event.
            _analyticsService.SendView();
        }

        /// <summary>
        /// Reads from Model rather than from sender, so it always stores this particular setting's
        /// value.
        /// </summary>
        private void DefaultScanningTypeOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            _appSettings.DefaultScanningType = Model.DefaultScanningType.Value;
        }

        private void DefaultQuantityOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            _appSettings.DefaultQuantity = Model.DefaultQuantity.Value;
        }

        private void DefaultCursorPositionOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            _appSettings.DefaultFocusedControl = Model.DefaultCursorPosition.Value;
        }

        private void LocationOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            _appSettings.LocationCode = Model.Location.Value;
        }

        private void DefaultDeviceNameOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            _appSettings.DeviceName = Model.DeviceName.Value;
        }

        private void DefaultSortingTypeOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            _appSettings.DefaultSortingType = Model.DefaultSortingType.Value;
        }

        /// <summary>
        /// Dispatches on the tapped row's display Name, so a row's Name must equal the exact
        /// resource string of its branch; a row that matches no branch is ignored.
        /// </summary>
        private async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var setting = (SettingModel)e.Item;
            if (setting.Name == VelnovioMobileResource.Settings_DefaultCursorPosition)
            {
                var answer = await Application.Current.MainPage.DisplayActionSheet(
                    VelnovioMobileResource.Settings_CursorPosition_Title,
                    VelnovioMobileResource.General_Cancel,
                    default,
                    VelnovioMobileResource.Settings_CursorPosition_OptionEan,
                    VelnovioMobileResource.Settings_CursorPosition_OptionQuantity);
                // Cancel or dismissing the sheet gives an answer that matches neither option, so
                // the stored value is left as it is. Assigning Value is what saves the choice
                // through the subscribed handler.
                if (answer == VelnovioMobileResource.Settings_CursorPosition_OptionEan)
                {
                    Model.DefaultCursorPosition.Value = CursorPositionEnum.Ean;
                }
                else if (answer == VelnovioMobileResource.Settings_CursorPosition_OptionQuantity)
                {
                    Model.DefaultCursorPosition.Value = CursorPositionEnum.Quantity;
                }
            }
            else if (setting.Name == VelnovioMobileResource.Settings_DefaultQuantityDisplayed)
            {
                // The detail page receives the same DefaultQuantity object, so a value edited
                // there is saved by DefaultQuantityOnPropertyChanged with no further code here.
                var page = new SettingDetail(
                    VelnovioMobileResource.Settings_DefaultQuantity_Title,
                    VelnovioMobileResource.Settings_DefaultQuantity_Body,
                    VelnovioMobileResource.Settings_DefaultQuantity_Label)
                {
                    Model = Model.DefaultQuantity,
                };

                await Navigation.PushAsync(page);
            }
            else if (setting.Name == VelnovioMobileResource.DeviceName)
            {
                // Same approach as for quantity, using the DeviceName resource string as the field
                // label.
                var page = new SettingDetail(
                    VelnovioMobileResource.Settings_DeviceName_Title,
                    VelnovioMobileResource.Settings_DeviceName_Body,
                    VelnovioMobileResource.DeviceName)
                {
                    Model = Model.DeviceName,
                };

                await Navigation.PushAsync(page);
            }
            else if (setting.Name == VelnovioMobileResource.Location_Pick)
            {
                // Fetched again on every tap, so the options reflect the current server list each
                // time.
                var locations = await _locationsServiceClient.Value.GetLocations();
                // Maps the shown text back to the code. For example, code W1 with name Main
                // becomes the option "W1 - Main", which stores W1. Two locations that produce the
                // same text would make ToDictionary throw.
                var locationDisplayNameCodeMap = locations.ToDictionary(x => x.Code + " - " + x.Name, x => x.Code);
                var options = locationDisplayNameCodeMap.Keys.ToArray();
                var cancel = VelnovioMobileResource.General_Cancel;
                var answer = await Application.Current.MainPage.DisplayActionSheet(
                    VelnovioMobileResource.Location_Pick,
                    cancel,
                    default,
                    options);
                // Checked before the lookup because a null or cancel answer is not a key in the
                // map, and indexing with it would throw KeyNotFoundException.
                if (answer != null && answer != cancel)
                {
                    Model.Location.Value = locationDisplayNameCodeMap[answer];
                }
            }
            else if (setting.Name == VelnovioMobileResource.Settings_DefaultScanningType)
            {
                var answer = await Application.Current.MainPage.DisplayActionSheet(
                    VelnovioMobileResource.Settings_ScanningType_Title,
                    VelnovioMobileResource.General_Cancel,
                    default,
                    VelnovioMobileResource.Settings_ScanningType_OptionHardwareScanner,
                    VelnovioMobileResource.Settings_ScanningType_OptionCamera);
                // Only the two listed answers change the value; any other answer keeps the current
                // scanning type.
                if (answer == VelnovioMobileResource.Settings_ScanningType_OptionHardwareScanner)
                {
                    Model.DefaultScanningType.Value = ScanningTypeEnum.HardwareScanner;
                }
                else if (answer == VelnovioMobileResource.Settings_ScanningType_OptionCamera)
                {
                    Model.DefaultScanningType.Value = ScanningTypeEnum.DeviceCamera;
                }
            }
            else if (setting.Name == VelnovioMobileResource.Settings_DefaultSortingType)
            {
                var answer = await Application.Current.MainPage.DisplayActionSheet(
                    VelnovioMobileResource.Settings_SortingType_Title,
                    VelnovioMobileResource.General_Cancel,
                    default,
                    VelnovioMobileResource.Settings_SortingType_OptionDefault,
                    VelnovioMobileResource.Settings_SortingType_OptionManufacturerAndItemName);
                // Each option text maps to one SortingTypeEnum value, and it is the enum, not the
                // localized text, that gets stored.
                if (answer == VelnovioMobileResource.Settings_SortingType_OptionDefault)
                {
                    Model.DefaultSortingType.Value = SortingTypeEnum.Default;
                }
                else if (answer == VelnovioMobileResource.Settings_SortingType_OptionManufacturerAndItemName)
                {
                    Model.DefaultSortingType.Value = SortingTypeEnum.ByManufacturerAndItemName;
                }
            }
            else if (setting.Name == VelnovioMobileResource.Settings_ReloadBins)
            {
                // Resolved from the service locator when the row is tapped rather than injected
                // through the constructor.
                var snackbar = ServiceLocator.Instance.Resolve<ISnackbar>();
                // An indefinite duration keeps the snackbar up until Hide is called, and the
                // finally block makes sure that happens even if loading throws.
                snackbar.Show(VelnovioMobileResource.General_LoadingBins, SnackbarDurationEnum.Indefinite);
                try
                {
                    await _binService.Value.LoadAllBins(forceReload: true);
                }
                finally
                {
                    snackbar.Hide();
                }
            }
        }
    }
}
