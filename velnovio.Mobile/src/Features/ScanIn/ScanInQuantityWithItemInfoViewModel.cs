/*
 * A scan-in step that takes a quantity for the picklist's current item, puts that many into a box,
 * and then opens the put-to-box screen. Init seeds Quantity from the item's quantity to pick. Each
 * change to Quantity re-checks CanContinue, which caps the value at that same quantity. After a
 * box is returned, the item is marked deleted, and its bin is released when it is a transport bin
 * with no undeleted items left.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Mobile.Helpers;

namespace velnovio.Mobile.Features.ScanIn
{
    public class ScanInQuantityWithItemInfoViewModel : PicklistProcessViewModelBase<ScanInProcessModel, ScanInScanPicklistViewModel, ScanInScanBarcodeViewModel>
    {
        private readonly IVelnovioSettingsService _velnovioSettingsService;
        private readonly IPicklistService _picklistService;
        private readonly IPicklistQuantityViewModelService _picklistQuantityViewModelService;

        /// <summary>
        /// Lazy, so the bin service is only resolved when a transport bin is actually released.
        /// </summary>
        private readonly Lazy<IBinService> _binService;

        public ScanInQuantityWithItemInfoViewModel(ICoreMobileServicesFactory coreFactory,
            IVelnovioSettingsService velnovioSettingsService, IPicklistService picklistService,
            IPicklistQuantityViewModelService picklistQuantityViewModelService,
            Lazy<IPicklistServiceClient> picklistServiceClient, Lazy<IBinService> binService)
            : base(coreFactory, picklistServiceClient)
        {
            _velnovioSettingsService = velnovioSettingsService;
            _picklistService = picklistService;
            _picklistQuantityViewModelService = picklistQuantityViewModelService;
            _binService = binService;
        }

        private int? _quantity;

        public int? Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                RaisePropertyChanged(nameof(Quantity));
                // Refreshes the Continue command so CanContinue runs again, e.g. entering 5 when
                // QuantityToPick is 3 disables Continue.
                ChangeContinueCanExecute();
            }
        }

        /// <summary>
        /// Builds a new ScanInProcessModel on every read.
        /// </summary>
        public override IPicklistProcessModel PicklistProcessModel => new ScanInProcessModel();

        /// <summary>
        /// Gets the picklist identifier.
        /// </summary>
        /// <value>
        /// The picklist identifier.
        /// </value>
        public override int PicklistId => ProcessModel.Picklist.CurrentItem.PicklistId;

        public override string PicklistBinGroup => ProcessModel.Picklist.BinGroup;

        public override bool IsOneScanShipping => ProcessModel.Picklist.IsOneScanShipping;

        public override int PageCurrent => ProcessModel.Picklist.PageCurrent;

        public override bool ExcludeSplitPicklists => ProcessModel.Picklist.ExcludeSplitPicklists;

        public override void Init(object initData)
        {
            base.Init(initData);
            // Starts from the full remaining quantity, so Continue is enabled at once whenever
            // QuantityToPick has a value.
            Quantity = ProcessModel.Picklist.CurrentItem.QuantityToPick;
            RaisePropertyChanged(nameof(Quantity));
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            return await ValidationHelper.ValidateQuantity(Quantity, _velnovioSettingsService, false);
        }

        public override async Task OnContinue()
        {
            // Without a transport bin, bin id 0 is passed to PutIntoBox.
            var binId = ProcessModel.TransportBin?.Id ?? 0;
            var box = await _picklistQuantityViewModelService.PutIntoBox(ProcessModel.Picklist, Quantity.Value, false, binId);
            // A null box stops here: nothing is marked deleted, no bin is released and no page is
            // pushed.
            if (box != null)
            {
                _picklistService.MarkCurrentItemAsDeleted(ProcessModel.Picklist, box, Quantity.Value);
                // Counted after MarkCurrentItemAsDeleted, so the bin is treated as empty when no
                // undeleted item in the picklist still uses the current item's bin.
                var emptyTransportBin = ProcessModel.Picklist.Items.Where(i => i.Bin.Id == ProcessModel.Picklist.CurrentItem.Bin.Id && !i.Deleted).Count() == 0;

                // Releases the bin only when it is one of the process's transport bins and the
                // count above found it empty.
                if (ProcessModel.TransportBins.Where(b => b.Id == ProcessModel.Picklist.CurrentItem.Bin.Id).Any() && emptyTransportBin)
                {
                    await _binService.Value.ReleaseTransportBin(ProcessModel.Picklist.CurrentItem.Bin.Name);
                }

                await CoreMethods.PushPageModel<ScanInPutToBoxWithItemInfoViewModel>(ProcessModel, false, true);
            }
        }

        protected override async void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            // Waits 500 ms after the base handler before removing this page model from navigation.
            await Task.Delay(500);
            CoreMethods.RemoveFromNavigation<ScanInQuantityWithItemInfoViewModel>(true);
        }

        public override bool CanContinue(object param)
        {
            // A null quantity blocks Continue. With QuantityToPick 4, any value up to 4 passes
            // here, including 0 and negatives, and OnContinueValidate performs the remaining
            // checks.
            return Quantity.HasValue && Quantity <= ProcessModel.Picklist.CurrentItem.QuantityToPick;
        }
    }
}
