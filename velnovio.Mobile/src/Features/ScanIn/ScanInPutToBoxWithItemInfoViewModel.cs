/*
 * A scan-in step where, after an item goes into a box, the user either confirms the box by
 * scanning its number or scans the next item's barcode. OnContinueValidate checks the entered code
 * and records whether a next item was accepted. OnContinue then asks picklist navigation to move
 * on, passing FinalizeProcess as a callback. FinalizeProcess clears the entry and either raises
 * the picklist's next-item event or navigates to the transport-bin or barcode page.
 * ShowBoxOrItemCodeEntry decides whether the entry is shown and also refreshes the bin usage count
 * that the redirect reads.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Resources;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Picklist;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using Microsoft.AppCenter.Crashes;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.ScanIn
{
    public class ScanInPutToBoxWithItemInfoViewModel : ProcessViewModelBase<ScanInProcessModel>
    {
        private string _boxOrItemCode;
        /// <summary>
        /// Null means the permission has not been looked up yet; after the first read the cached
        /// value is reused.
        /// </summary>
        private bool? _boxConfirmationNeededPermission;
        private readonly Lazy<IAuthenticationService> _authenticationService;
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
        private readonly Lazy<IBinService> _binService;
        private readonly Lazy<IItemService> _itemService;
        /// <summary>
        /// Reset at the start of every validation, so a skipped, failed or empty entry leads to the
        /// redirect instead of the next-item event.
        /// </summary>
        private bool nextItemScanned;
        /// <summary>
        /// Written only as a side effect of the ShowBoxOrItemCodeEntry getter, so it stays 0 until
        /// that getter has run.
        /// </summary>
        private int _binUsedCount;

        public ScanInPutToBoxWithItemInfoViewModel(ICoreMobileServicesFactory coreFactory, Lazy<IAuthenticationService> authenticationService, Lazy<IVelnovioSettingsService> velnovioSettingsService, Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
            Lazy<IBinService> binService, Lazy<IItemService> itemService) : base(coreFactory)
        {
            _authenticationService = authenticationService;
            _velnovioSettingsService = velnovioSettingsService;
            _customerOrderServiceClient = customerOrderServiceClient;
            _binService = binService;
            _itemService = itemService;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            ValidationResult validationResult = null;
            nextItemScanned = false;

            try
            {
                // A hidden entry returns null, which counts as a passed validation.
                if (!ShowBoxOrItemCodeEntry) return validationResult;

                // With the permission, the code is compared to the current box number. Without it,
                // an empty code falls through and passes with a null result.
                if (BoxConfirmationNeededPermission)
                    validationResult = ValidationHelper.ValidateBoxConfirmation(BoxConfirmationNeededPermission, Box.BoxNumber, BoxOrItemCode);
                else if (!string.IsNullOrEmpty(BoxOrItemCode))
                {
                    var transportBin = ProcessModel.TransportBin;

                    // The barcode is resolved within the current picklist so that an order lock
                    // can stop the step before the general code validation runs.
                    var response = await _itemService.Value.GetItemFromBarcode(BoxOrItemCode, ProcessModel.Picklist.Id);

                    if (!string.IsNullOrEmpty(response.OrderLocked))
                    {
                        var orderLocked = response.OrderLocked;
                        // Trims the trailing separator, so "A, B, " becomes "A, B" in the message.
                        if (orderLocked.EndsWith(", "))
                            orderLocked = orderLocked.Substring(0, orderLocked.Length - 2);

                        validationResult = new ValidationResult(
                            string.Format(VelnovioResource.PutIntoBox_Validation_CustomerOrderLock, orderLocked));
                        return validationResult;
                    }

                    validationResult = await ValidationHelper.IsScannedCodeValid(BoxOrItemCode, _velnovioSettingsService, ProcessModel.Picklist, _customerOrderServiceClient, false, false, transportBin);
                    // Only set after a non-empty code passed validation, so FinalizeProcess
                    // raises the next-item event instead of redirecting.
                    nextItemScanned = validationResult == null;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and returned as a failed validation so the step does not
                // continue.
                Crashes.TrackError(ex);
                // The exception message becomes the validation error shown to the user.
                validationResult = new ValidationResult(ex.Message);
            }

            return validationResult;
        }

        public override async Task OnContinue()
        {
            try
            {
                var picklistNav = new PicklistNavigation(Core, ProcessModel.Picklist);
                await picklistNav.GoToNextItem(false, false, false, async () => { await FinalizeProcess(); });
            }
            catch (Exception ex)
            {
                // Errors here are only tracked, with no result returned to the caller.
                Crashes.TrackError(ex);
            }
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Each time this view appears, the barcode scan page is removed from the navigation
            // stack.
            CoreMethods.RemoveFromNavigation<ScanInScanBarcodeViewModel>(true);
        }

        private async Task FinalizeProcess()
        {
            // Cleared before navigating, so the next visit starts with an empty entry.
            BoxOrItemCode = null;

            if (nextItemScanned)
                ProcessModel.Picklist.TriggerNextItemScanned(this);
            else
                await RedirectToScanOrTransportPage();
        }

        private async Task RedirectToScanOrTransportPage()
        {
            // On the last item neither page is opened.
            if (!ProcessModel.Picklist.IsLastItem)
            {
                // The count comes from the latest read of ShowBoxOrItemCodeEntry. For example, a
                // count of 0 with at least one transport bin returns to the transport-bin page; a
                // count of 2 pushes the barcode page.
                if (_binUsedCount == 0 && ProcessModel.TransportBins.Any())
                {
                    await Core.Navigation.ReturnToPage<ScanInScanTransportBinsViewModel>(ProcessModel, true);
                }
                else
                {
                    await CoreMethods.PushPageModel<ScanInScanBarcodeViewModel>(ProcessModel);
                }
            }
        }

        /// <summary>
        /// Any missing link in the chain yields null, but the box confirmation check dereferences
        /// it without a null check.
        /// </summary>
        public BoxModel Box { get => ProcessModel?.Picklist?.CurrentItem?.Box; }

        public string BoxOrItemCode
        {
            get { return _boxOrItemCode; }
            set { _boxOrItemCode = value; RaisePropertyChanged(nameof(BoxOrItemCode)); }
        }

        public bool ShowBoxOrItemCodeEntry
        {
            get
            {
                var show = false;
                var alreadyTransportBin = ProcessModel.TransportBins.Where(b => b.Id == ProcessModel.Picklist.CurrentItem.Bin.Id).Any();
                // Counts the non-deleted picklist items whose bin matches the current item's bin.
                _binUsedCount = ProcessModel.Picklist.Items.Where(i => i.Bin.Id == ProcessModel.Picklist.CurrentItem.Bin.Id && !i.Deleted).Count();

                // The && operator binds tighter than ||. The entry is shown with the permission,
                // or when this is not the last item and either the bin is used or it is not yet a
                // transport bin. For example, with no permission, a count of 0, not the last item
                // and the bin already a transport bin, the entry is hidden.
                if (BoxConfirmationNeededPermission || _binUsedCount > 0 && !ProcessModel.Picklist.IsLastItem || _binUsedCount == 0 &&
                    !ProcessModel.Picklist.IsLastItem && !alreadyTransportBin)
                {
                    show = true;
                }

                return show;
            }
        }

        public bool BoxConfirmationNeededPermission
        {
            get
            {
                if (_boxConfirmationNeededPermission == null)
                {
                    // Read from the current user on first access only, so a later permission
                    // change is not seen by this instance.
                    _boxConfirmationNeededPermission = _authenticationService.Value.User.HasPermission("BCN");
                }

                return _boxConfirmationNeededPermission.Value;
            }
        }
    }
}
