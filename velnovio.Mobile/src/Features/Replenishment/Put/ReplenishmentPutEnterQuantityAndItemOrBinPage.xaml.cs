/*
 * Code-behind for a page where a quantity and then a bin or barcode are entered. The constructor
 * picks the initially focused entry from app settings, completing the quantity moves focus to the
 * bin/barcode entry, and the back button asks for confirmation when items were scanned, then
 * resets the process model and pops the page.
 */
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using System;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Replenishment.Put
{
#pragma warning disable
    [XamlCompilation(XamlCompilationOptions.Compile)]
#pragma warning restore
    public partial class ReplenishmentPutEnterQuantityAndItemOrBinPage : ActivityPage
    {
        public ReplenishmentPutEnterQuantityAndItemOrBinPage(IAppSettings appSettings)
        {
            InitializeComponent();

            // Any setting other than Quantity focuses the bin/barcode entry.
            DefaultFocusedControlName = appSettings.DefaultFocusedControl == CursorPositionEnum.Quantity
                ? nameof(Quantity)
                : nameof(EntryBinOrBarcode);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribed here and removed on disappearing so that reappearing never attaches the
            // handler twice.
            Quantity.Completed += QuantityCompleted;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Quantity.Completed -= QuantityCompleted;
        }

        private void QuantityCompleted(object sender, EventArgs e)
        {
            EntryBinOrBarcode.Focus();
        }

        protected override bool OnBackButtonPressed()
        {
            var vm = (ReplenishmentPutEnterQuantityAndItemOrBinViewModel)this.GetModel();

            // The back handler must return synchronously, so the awaited alert and navigation are
            // posted to the main thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var hasConfirmed = true;
                if(vm.ProcessModel.HasScannedItems())
                {
                    hasConfirmed = await vm.Core.Alerts.YesNo(VelnovioMobileResource.General_RestartProgram, VelnovioMobileResource.General_ItemsInScannedItemsList_Alert);
                }
                
                if(hasConfirmed)
                {
                    vm.ProcessModel.ResetModel();
                    await vm.CoreMethods.PopPageModel(vm.ProcessModel, false, true);
                }
            });

            // Returning true cancels the default back navigation.
            return true;
        }
    }
}
