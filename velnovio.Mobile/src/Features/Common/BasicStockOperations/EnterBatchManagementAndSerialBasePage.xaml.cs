/*
 * On each appearance, the page reads a stored setting and gives the serial-number entry a text
 * keyboard when that setting is "String".
 */
using System;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public partial class EnterBatchManagementAndSerialBasePage : ActivityPage
    {
        private readonly IVelnovioSettingsService _settingsService;

        public EnterBatchManagementAndSerialBasePage(IVelnovioSettingsService settingsService)
        {
            _settingsService = settingsService;
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            // Case is ignored, so "STRING" also matches; any other value, null included, leaves
            // the keyboard unchanged.
            if (string.Equals(await _settingsService.GetValue(VelnovioDbSettingsEnum.BroadWaySerialNumberType), "String", StringComparison.OrdinalIgnoreCase))
            {
                SerialNumber.Keyboard = Keyboard.Text;
            }
            
            // This runs only after the awaited setting read completes.
            base.OnAppearing();
        }
    }
}
