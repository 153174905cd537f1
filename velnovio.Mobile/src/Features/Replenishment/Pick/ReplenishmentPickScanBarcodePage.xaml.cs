/*
 * Replenishment pick page for scanning a barcode: app settings choose which entry field is focused
 * by default, and finishing the quantity entry moves focus to the barcode field.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.Pick
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentPickScanBarcodePage : ActivityPage
    {
        public ReplenishmentPickScanBarcodePage(IAppSettings appSettings)
        {
            InitializeComponent();
            // Any setting other than Quantity selects the Barcode control.
            this.DefaultFocusedControlName = appSettings.DefaultFocusedControl == CursorPositionEnum.Quantity ? "Quantity" : "Barcode";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This is paired with the removal in OnDisappearing, so the handler is attached only
            // while the page is shown and repeated appearances don't stack duplicate handlers.
            Quantity.Completed += QuantityCompleted;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Quantity.Completed -= QuantityCompleted;
        }

        private void QuantityCompleted(object sender, EventArgs e)
        {
            Barcode.Focus();
        }
    }
}
