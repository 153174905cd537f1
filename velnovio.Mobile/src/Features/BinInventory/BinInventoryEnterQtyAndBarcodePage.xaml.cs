/*
 * Handles quantity and barcode entry in bin inventory: chooses the initially focused entry from
 * app settings, moves focus from Quantity to Barcode while the page is visible, and turns the back
 * button into a process restart.
 */
using FreshMvvm;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Interfaces;
using System;
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.BinInventory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BinInventoryEnterQtyAndBarcodePage : ActivityPage
    {
        public BinInventoryEnterQtyAndBarcodePage(IAppSettings appSettings)
        {
            // Any setting other than Quantity falls back to "Barcode".
            DefaultFocusedControlName = appSettings.DefaultFocusedControl == velnovio.MobileShared.Enums.CursorPositionEnum.Quantity
                ? "Quantity"
                : "Barcode";
            
            InitializeComponent();

            NavigationPage.SetHasBackButton(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Quantity.Completed += QuantityCompleted;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Unsubscribing here keeps repeated appearances from stacking duplicate handlers.
            Quantity.Completed -= QuantityCompleted;
        }

        protected override bool OnBackButtonPressed()
        {
            // If the model is not this type, vm is null and nothing restarts.
            var vm = this.GetModel() as BinInventoryToolbarViewModelBase;
            Device.BeginInvokeOnMainThread(() => vm?.RestartProcess());
            // Returning true blocks the default back navigation in every case.
            return true;
        }

        private void QuantityCompleted(object sender, EventArgs e)
        {
            Barcode.Focus();
        }
    }
}
