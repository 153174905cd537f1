/*
 * Code-behind for a page with Bin and Quantity controls: the setting picks which control gets
 * default focus, and while the page is shown, completing Quantity moves focus to Bin.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using System;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Delivery
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnDemandDeliveryEnterBinPage : ActivityPage
    {
        public OnDemandDeliveryEnterBinPage(IAppSettings appSettings)
        {
            InitializeComponent();

            // Only the Ean setting starts on Bin; any other value starts on Quantity.
            DefaultFocusedControlName = appSettings.DefaultFocusedControl == CursorPositionEnum.Ean ? "Bin" : "Quantity";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Paired with the removal in OnDisappearing so each appearance holds one handler
            // rather than stacking them.
            Quantity.Completed += QuantityCompleted;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            Quantity.Completed -= QuantityCompleted;
        }

        private void QuantityCompleted(object sender, EventArgs e)
        {
            Bin.Focus();
        }
    }
}
