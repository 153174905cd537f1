/*
 * Backs the barcode-entry step of the item-info flow. The barcode field gates Continue. Validation
 * then looks up item info for that barcode at the configured location, maps it, and stores it on
 * the shared process model. OnContinue then pushes the tabbed item-info view model with that same
 * model. Two secondary toolbar commands open item search or bin search with the process model.
 * When a page returns data implementing ISearchableItemProcessModel, its barcode fills the field,
 * and any other returned data clears it.
 */
using velnovio.Mobile.Features.Common.Search;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.Base;
using AutoMapper;

namespace velnovio.Mobile.Features.ItemInfo
{
    public class ItemInfoScanBarcodeViewModel : ToolbarProcessViewModelBase<ItemInfoProcessModel>
    {
        /// <summary>
        /// Each command is created on the first access of its property and the same instance is
        /// reused afterwards.
        /// </summary>
        private IVelnovioCommand _itemSearchCommand;
        private IVelnovioCommand _binSearchCommand;

        private readonly IAppSettings _appSettings;
        private readonly IItemsServiceClient _itemsServiceClient;
        private readonly IMapper _mapper;

        public ItemInfoScanBarcodeViewModel(
            ICoreMobileServicesFactory coreFactory,
            IAppSettings appSettings,
            IItemsServiceClient itemsServiceClient,
            IMapper mapper) : base(coreFactory)
        {
            _appSettings = appSettings;
            _itemsServiceClient = itemsServiceClient;
            _mapper = mapper;
        }

        /// <summary>
        /// Both items use Secondary order, so they show in the toolbar's overflow menu rather than
        /// as primary buttons.
        /// </summary>
        protected override ObservableCollection<ToolbarItem> GetToolbarItems() => new ObservableCollection<ToolbarItem>
        {
            new ToolbarItem()
            {
                Text = VelnovioMobileResource.ItemSearch,
                Order = ToolbarItemOrder.Secondary,
                Command = ItemSearchCommand
            },

            new ToolbarItem()
            {
                Text = VelnovioMobileResource.ItemsInBin,
                Order = ToolbarItemOrder.Secondary,
                Command = BinSearchCommand
            },
        };

        private string _scannedBarcode;
        public string ScannedBarcode
        {
            get { return _scannedBarcode; }
            set
            {
                _scannedBarcode = value;
                RaisePropertyChanged(nameof(ScannedBarcode));
                // Re-evaluating CanContinue on every set enables Continue as soon as a non-blank
                // barcode arrives, whether typed, scanned or returned by a search page.
                ChangeContinueCanExecute();
            }
        }

        public override void Init(object initData)
        {
            // Without init data a fresh process model is created, so the steps below always have a
            // model to fill.
            if (initData == null)
                initData = new ItemInfoProcessModel();

            var pm = initData as ItemInfoProcessModel;
            // The process model takes the current field value before base initialisation runs.
            pm.Barcode = ScannedBarcode;

            base.Init(initData);
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);

            // A returned model of another type, or null, clears the field, which disables Continue
            // again.
            if (returnedData is ISearchableItemProcessModel processModel)
                ScannedBarcode = processModel.Barcode;
            else
                ScannedBarcode = null;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // The lookup is scoped by the location code from app settings.
            var result = await _itemsServiceClient.GetItemInfo(ScannedBarcode, _appSettings.LocationCode);

            var itemInfoModel = _mapper.Map<ItemInfoModel>(result);
            // A null mapping result, such as from a null service result, is sent to analytics with
            // the barcode and location. Returning the not-found validation result stops the flow.
            if (itemInfoModel == null)
            {
                AnalyticsService.SendError("ItemInfoScanBarcodeViewModel - Null itemInfoModel. " +
                    $"GetItemInfo({ScannedBarcode}, {_appSettings.LocationCode})");

                return new ValidationResult(VelnovioMobileResource.ItemInfo_NotFound);
            }

            // The mapped item is stored on the process model so the tabbed page and its tabs
            // receive it.
            ProcessModel.ItemInfo = itemInfoModel;

            // Null signals that validation passed.
            return null;
        }

        public override async Task OnContinue()
        {
            await CoreMethods.PushPageModel<ItemInfoTabbedViewModel>(ProcessModel);
        }

        public override bool CanContinue(object param)
        {
            // Null, empty or whitespace-only input such as "   " keeps Continue disabled.
            return !string.IsNullOrWhiteSpace(ScannedBarcode);
        }

        /// <summary>
        /// Always executable; the search page gets the current process model, and this view model
        /// is passed as the command's owner.
        /// </summary>
        protected IVelnovioCommand ItemSearchCommand => _itemSearchCommand ?? (_itemSearchCommand = new VelnovioTaskCommand(
            arg => CoreMethods.PushPageModel<ItemSearchViewModel>(ProcessModel),
            arg => true,
            this));

        protected IVelnovioCommand BinSearchCommand => _binSearchCommand ?? (_binSearchCommand = new VelnovioTaskCommand(
            arg => CoreMethods.PushPageModel<BinSearchViewModel>(ProcessModel),
            arg => true,
            this));
    }
}
