/*
 * Data-entry page for the relocate flow that picks its initial focus from app settings and moves
 * focus from the quantity entry to the bin-or-barcode entry when quantity is completed. Back
 * presses are always cancelled and handled asynchronously on the main thread through the view
 * model, which either decides about a restart or restarts or pops depending on scanned items.
 */
using velnovio.Mobile.Core.Mvvm;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using FreshMvvm;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;

namespace velnovio.Mobile.Features.Relocate {
    public partial class RelocateEnterQuantityAndItemOrBinPage : ActivityPage {
        public RelocateEnterQuantityAndItemOrBinPage(IAppSettings appSettings) {
            InitializeComponent();
            DefaultFocusedControlName = appSettings.DefaultFocusedControl == CursorPositionEnum.Quantity ? nameof(Quantity) : nameof(EntryBinOrBarcode);
        }
        protected override void OnAppearing() {
            base.OnAppearing();
            // Subscribed here and removed in OnDisappearing, so reappearing does not attach the
            // handler twice.
            Quantity.Completed += QuantityCompleted;
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
            Quantity.Completed -= QuantityCompleted;
        }

        protected override bool OnBackButtonPressed() {
            var vm = (RelocateEnterQuantityAndItemOrBinViewModel )this.GetModel();

            // With a default source bin, the view model's ShouldRestart result decides whether the
            // base back handling runs.
            if (vm.IsDefaultSourceBinEnabled) {
                Device.BeginInvokeOnMainThread(async () => {
                    await  CustomRestart(vm.ShouldRestart());
                 });
                return true;
            }

            Device.BeginInvokeOnMainThread(async () => {
                //user has already some scanned items
                if (vm.ScannedItemsTotal > 0) {
                    await vm.RestartProcess();
                } else {
                    //no scan items, user is just going back
                    await vm.CoreMethods.PopPageModel(vm.ProcessModel);
                }
            });

            // Returning true cancels the default back navigation; the queued lambda does the
            // navigation instead.
            return true;
        }

        private async Task CustomRestart(Task <bool> restart)
        {
            // The base back handler runs only when the awaited result is true; otherwise the press
            // stays cancelled.
            if (await restart) {
                base.OnBackButtonPressed();
            }
        }

        private void QuantityCompleted(object sender, EventArgs e) {
            EntryBinOrBarcode.Focus();
        }
    }
}
