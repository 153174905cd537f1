/*
 * Drives a data-entry page for a serial number, a batch number and a best-before date, moving
 * focus forward as each entry is completed. On appearing, it reads a setting to choose the serial
 * keyboard, then focuses the first visible field.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.PickToBox
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickToBoxSerialNumberWithItemInfoPage : ActivityPage
    {
        /// <summary>
        /// Supplies the setting that decides whether the serial number entry switches to a text
        /// keyboard.
        /// </summary>
        private readonly IVelnovioSettingsService _settingsService;

        public PickToBoxSerialNumberWithItemInfoPage(IVelnovioSettingsService settingsService)
        {
            _settingsService = settingsService;

            InitializeComponent();
            // Return in the serial entry moves to the batch entry, and return there moves to the
            // date picker.
            this.SerialNumber.Completed += this.SerialNumber_Completed;
            this.BatchNumberEntry.Completed += this.BatchNumberEntry_Completed;
        }

        private void SerialNumber_Completed(object sender, EventArgs e)
        {
            this.BatchNumberEntry.Focus();
        }

        private void BatchNumberEntry_Completed(object sender, EventArgs e)
        {
            this.BestBeforeDatePicker.Focus();
        }

        protected override async void OnAppearing()
        {
            //Set keyboard type to text when the setting is "String"
            if(string.Equals(await this._settingsService.GetValue(VelnovioDbSettingsEnum.SystemSettings_PopupEntry_SerialNumber_KeyBoardMode), "String", StringComparison.OrdinalIgnoreCase))
            {
                this.SerialNumber.Keyboard = Keyboard.Text;
            }

            base.OnAppearing();

            // Focus goes to the first visible field in serial, batch, date order. If none is
            // visible, nothing is focused. The keyboard is already chosen by this point.
            if (this.SerialNumber.IsVisible)
            {
                SerialNumber.Focus();
            }
            else if (this.BatchNumberEntry.IsVisible)
            {
                this.BatchNumberEntry.Focus();
            }
            else if (this.BestBeforeDatePicker.IsVisible)
            {
                this.BestBeforeDatePicker.Focus();
            }
        }
    }
}
