/*
 * Delivery page for entering a serial number, whose field switches to a free-text keyboard when a
 * stored setting asks for string input.
 */
using Xamarin.Forms;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Mobile.Features.Delivery
{
    public partial class DeliveryEnterBatchManagementAndSerialPage : ActivityPage
    {
        private readonly IVelnovioSettingsService _settingsService;
        public DeliveryEnterBatchManagementAndSerialPage(IVelnovioSettingsService settingsService)
        {
            _settingsService = settingsService;
            InitializeComponent();
        }       

        protected async override void OnAppearing()
        {
            // The match ignores case; null or any other value leaves the keyboard unchanged.
            if (string.Equals(await _settingsService.GetValue(VelnovioDbSettingsEnum.ScanQrBarcodeReturnTo), "String", System.StringComparison.OrdinalIgnoreCase))
            {
                SerialNumber.Keyboard = Keyboard.Text;
            }

            // The base call runs only after the awaited setting lookup completes.
            base.OnAppearing();
        }
    }
}
