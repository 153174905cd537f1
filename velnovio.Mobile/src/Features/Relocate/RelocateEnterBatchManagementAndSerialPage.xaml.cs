/*
 * Sets up the relocation page for entering batch and serial details; each time it appears, it
 * reads the stored default keyboard setting and gives the serial-number entry a text keyboard when
 * that value is "String" in any letter case.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Relocate
{
    public partial class RelocateEnterBatchManagementAndSerialPage
    {
        private readonly IVelnovioSettingsService _settingsService;

        public RelocateEnterBatchManagementAndSerialPage(
            IVelnovioSettingsService settingsService)
        {
            _settingsService = settingsService;
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            // Any other value, including null, leaves the serial-number keyboard as the markup
            // defines it.
            if (string.Equals(await _settingsService.GetValue(VelnovioDbSettingsEnum.DefaultKeyboardInput), 
                "String", StringComparison.OrdinalIgnoreCase))
            {
                SerialNumber.Keyboard = Keyboard.Text;
            }

            base.OnAppearing();
        }
    }
}
