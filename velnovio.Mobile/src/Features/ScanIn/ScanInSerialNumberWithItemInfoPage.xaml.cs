/*
 * Handles a scan-in form where finishing the serial number entry moves focus to the batch number
 * entry, and finishing that moves focus to the best-before date picker. It also switches the
 * serial number keyboard to text when a stored setting asks for it. On appearing, the page reads
 * that setting, focuses the first visible of the three controls and attaches the Completed
 * handlers. On disappearing, it detaches them, so the two overrides must stay paired.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ScanIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanInSerialNumberWithItemInfoPage : ActivityPage
    {
        private readonly IVelnovioSettingsService _settingsService;

        public ScanInSerialNumberWithItemInfoPage(IVelnovioSettingsService settingsService)
        {
            InitializeComponent();

            DefaultFocusedControlName = nameof(SerialNumber);

            _settingsService = settingsService;
        }

        private void SerialNumber_Completed(object sender, EventArgs e)
        {
            BatchNumberEntry.Focus();
        }

        private void BatchNumberEntry_Completed(object sender, EventArgs e)
        {
            BestBeforeDatePicker.Focus();
        }

        /// <summary>
        /// The setting is awaited before base.OnAppearing runs, so the base call and the focus
        /// choice happen only after the read completes.
        /// </summary>
        protected override async void OnAppearing()
        {
            // Set SerialNumber keyboard depending on application settings
            var serialNumberInputType = await _settingsService.GetValue(VelnovioDbSettingsEnum.Setting_Misc_Str_SerialNumber_InputType);

            // Only a case-insensitive match of "String" changes the keyboard. Any other value,
            // including null, leaves the keyboard declared in XAML.
            if (string.Equals(serialNumberInputType, "String", StringComparison.OrdinalIgnoreCase))
            {
                SerialNumber.Keyboard = Keyboard.Text;
            }

            base.OnAppearing();

            if (SerialNumber.IsVisible)
            {
                SerialNumber.Focus();
            }
            else if (BatchNumberEntry.IsVisible)
            {
                BatchNumberEntry.Focus();
            }
            else if (BestBeforeDatePicker.IsVisible)
            {
                BestBeforeDatePicker.Focus();
            }

            // Attaching here and detaching in OnDisappearing keeps one subscription per
            // appearance. Without the removal, each extra appearance would make a completed entry
            // fire its handler once more.
            SerialNumber.Completed += SerialNumber_Completed;
            BatchNumberEntry.Completed += BatchNumberEntry_Completed;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            SerialNumber.Completed -= SerialNumber_Completed;
            BatchNumberEntry.Completed -= BatchNumberEntry_Completed;
        }
    }
}
