/*
 * Lets the user confirm how many units of the current picklist item go into a box. On continue it
 * first marks the item as picked on the server, and a null reply warns and refreshes instead.
 * Otherwise it sets an open picklist in progress, puts the quantity into the box, marks the item
 * done locally and pushes the put-to-box page.
 */
namespace velnovio.Mobile.Features.PickToBox
{
    using velnovio.Infrastructure.Common.Standard.Enums;
    using velnovio.Mobile.Features.Common.Picklist;
    using velnovio.Mobile.Helpers;
    using velnovio.Mobile.Interfaces.Core.Services;
    using velnovio.MobileShared.Core;
    using velnovio.MobileShared.Models.Common;
    using velnovio.MobileShared.Resources;
    using velnovio.MobileShared.ServiceClient.Interfaces;
    using velnovio.MobileShared.Services.Messaging;
    using velnovio.MobileShared.Services.Picklist;
    using velnovio.MobileShared.Services.VelnovioSettings;
    using System;
    using System.Threading.Tasks;

    public class PickToBoxQuantityWithItemInfoViewModel : PicklistProcessViewModelBase<
        PicklistProcessModel,
        PickToBoxScanPicklistViewModel,
        PickToBoxScanBarcodeWithItemInfoPicklistViewModel>
    {
        #region Private Properties

        private readonly IVelnovioSettingsService _velnovioSettingsService;
        private readonly IPicklistQuantityViewModelService _picklistQuantityViewModelService;
        private readonly IPicklistService _picklistService;
        private readonly Lazy<IMessagingService> _messagingService;

        #endregion

        #region Public Properties

        /// <summary>
        /// Each read builds a fresh, empty model rather than returning ProcessModel.
        /// </summary>
        public override IPicklistProcessModel PicklistProcessModel => new PicklistProcessModel();
        /// <summary>
        /// These overrides read through to ProcessModel on every access, so they follow whatever
        /// picklist and current item the base holds at that moment.
        /// </summary>
        public override int PicklistId => ProcessModel.Picklist.CurrentItem.PicklistId;
        public override string PicklistBinGroup => ProcessModel.Picklist.BinGroup;
        public override bool IsOneScanShipping => ProcessModel.Picklist.IsOneScanShipping;
        public override int PageCurrent => ProcessModel.Picklist.PageCurrent;
        public override bool ExcludeSplitPicklists => ProcessModel.Picklist.ExcludeSplitPicklists;

        private int? _quantity;
        /// <summary>
        /// Null means no quantity has been entered; every change also re-evaluates whether
        /// continuing is allowed.
        /// </summary>
        public int? Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        #endregion

        #region Constructor

        public PickToBoxQuantityWithItemInfoViewModel(
            ICoreMobileServicesFactory coreFactory,
            IVelnovioSettingsService velnovioSettingsService,
            IPicklistQuantityViewModelService picklistQuantityViewModelService,
            IPicklistService picklistService,
            Lazy<IPicklistServiceClient> picklistServiceClient,
            Lazy<IMessagingService> messagingService) : base(coreFactory, picklistServiceClient)

        {
            _velnovioSettingsService = velnovioSettingsService;
            _picklistQuantityViewModelService = picklistQuantityViewModelService;
            _picklistService = picklistService;
            _messagingService = messagingService;
        }

        #endregion

        #region FreshMvvm Methods

        public override void Init(object initData)
        {
            base.Init(initData);

            // Defaults the entry to the full quantity still to pick, so a user picking everything
            // can continue without typing.
            Quantity = ProcessModel.Picklist.CurrentItem.QuantityToPick;
            RaisePropertyChanged(nameof(Quantity));
        }

        #endregion

        #region Overridden Methods

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            PickingProgressMessageHelper.HandleToolbarMessage(this, true);
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // Quantity rules here depend on the settings service, not only on the range
            // CanContinue checks.
            return await ValidationHelper.ValidateQuantity(Quantity, _velnovioSettingsService);
        }

        public override async Task OnContinue()
        {
            // The server call comes first: a null result means the item's status changed
            // elsewhere, so the user is warned, the model is reloaded and nothing is put into a
            // box.
            if (await _picklistServiceClient.Value.MarkItemAsPicked(
                ProcessModel.Picklist.CurrentItem.PicklistId,
                ProcessModel.Picklist.CurrentItem.Bin.Id.Value,
                ProcessModel.Picklist.CurrentItem.ItemInfo.Id) == null)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);

                await RefreshProcessModelAndReturnToPage();
                return;
            }

            // Only an Open picklist moves to Inprogress, and this happens before the picklist is
            // passed to PutIntoBox; other statuses stay as they are.
            if (ProcessModel.Picklist.PickingStatus == PicklistPickingProgressEnum.Open)
                ProcessModel.Picklist.PickingStatus = PicklistPickingProgressEnum.Inprogress;

            // Quantity.Value throws on null; CanContinue rejects a null quantity.
            var response = await _picklistQuantityViewModelService.PutIntoBox(ProcessModel.Picklist, Quantity.Value, true);

            if (response != null)
            {
                // A null response skips this block, leaving the user on this page with no local
                // change.
                _picklistService.MarkCurrentItemAsDeleted(ProcessModel.Picklist, response, Quantity.Value);

                // The same ProcessModel instance is handed on, so the next page sees the updated
                // picklist.
                await CoreMethods.PushPageModel<PickToBoxPutToBoxWithItemInfoViewModel>(ProcessModel);
            }
        }

        public override bool CanContinue(object param)
        {
            // Example: with QuantityToPick 5, entries 0 to 5 pass and 6 or null fail; any lower
            // bound is left to validation.
            return Quantity != null && Quantity <= ProcessModel.Picklist.CurrentItem.QuantityToPick;
        }
        #endregion
    }
}
