/*
 * A Xamarin.Forms page where the user enters a quantity and a bin or barcode. The constructor
 * chooses the first focused field from an app setting and a cached user permission. While the page
 * is shown, finishing the quantity field moves focus to the bin/barcode field. The back button is
 * routed through the view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FreshMvvm;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Interfaces;


namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EnterQtyAndItemOrBinBasePage : ActivityPage
	{
        private readonly Lazy<IAuthenticationService> _authenticationService;
        /// <summary>
        /// Null until first read; then holds the permission result for this page instance.
        /// </summary>
        private bool? _allowBatchScanningPermission;
        readonly IAppSettings _appSettings;
		public EnterQtyAndItemOrBinBasePage(IAppSettings appSettings, Lazy<IAuthenticationService> authenticationService)
		{
            _appSettings = appSettings;
            _authenticationService = authenticationService;
			InitializeComponent();
            // Quantity gets focus only if the setting asks for it and the user has the permission;
            // && skips the permission lookup otherwise.
            DefaultFocusedControlName = appSettings.DefaultFocusedControl == MobileShared.Enums.CursorPositionEnum.Quantity && AllowBatchScanningPermission 
                ? nameof(Quantity) : nameof(EntryBinOrBarcode);
            NavigationPage.SetHasBackButton(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Paired with the unsubscribe in OnDisappearing so repeated appearances don't attach
            // the handler twice.
            Quantity.Completed += QuantityCompleted;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Quantity.Completed -= QuantityCompleted;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true suppresses default back navigation; the chosen action runs
            // asynchronously on the main thread.
            var vm = (EnterQtyAndItemOrBinViewModelBase)this.GetModel();
            Device.BeginInvokeOnMainThread(async () =>
            {
                // With scanned items the process restarts instead of leaving the page.
                if (vm.ProcessModel.ScannedItemsTotal > 0)
                {
                    await vm.RestartProcess();
                }
                else
                {
                    await vm.CoreMethods.PopPageModel(vm.ProcessModel, modal: false, animate: true);
                }
            });

            return true;
        }

        public bool AllowBatchScanningPermission
        {
            get
            {
                if (_allowBatchScanningPermission == null)
                {
                    _allowBatchScanningPermission = _authenticationService.Value.User.HasPermission("PBSCN");
                }
                return _allowBatchScanningPermission.Value;
            }
        }
        private void QuantityCompleted(object sender, EventArgs e)
        {
            EntryBinOrBarcode.Focus();
        }
    }
}
