/*
 * Reports a stock shortage for the picklist items held in the current transport bin during
 * scan-in, then moves the user on. Init picks the items, and OnContinue sends their item-info ids
 * in one request, shows a message based on the service result, and chooses the next screen by
 * whether transport bins remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.ScanIn
{
    public class ScanInReportStockShortageViewModel : ProcessViewModelBase<ScanInProcessModel>
    {
        protected readonly Lazy<IStockShortageService> _stockShortageService;
        public List<PicklistItemModel> ItemsForShortage { get; set; }
        public ScanInReportStockShortageViewModel(ICoreMobileServicesFactory coreFactory, Lazy<IStockShortageService> stockShortageService)
           : base(coreFactory)
        {
            _stockShortageService = stockShortageService;
        }

        public override async void Init(object initData)
        {
            base.Init(initData);
            // Keeps only non-deleted items whose bin id matches the transport bin id, so Init must
            // run before OnContinue reads this list.
            ItemsForShortage = ProcessModel.Picklist.Items.Where(x => x.Bin.Id == ProcessModel.TransportBin.Id
                    && x.Deleted == false).ToList();
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // Returns a completed task holding null, with no checks made on this screen.
            return Task.FromResult((ValidationResult)null);
        }

        public override async Task OnContinue()
        {
            List<int> itemInfoIds = ItemsForShortage.Select(x => x.ItemInfo.Id).ToList();
            // Reading TransportBin.Id.Value throws if the transport bin has no id.
            StockShortageBinDto createStockShortage = new StockShortageBinDto() { PicklistId = ProcessModel.Picklist.Id, BinId = ProcessModel.TransportBin.Id.Value, ListOfItemIds = itemInfoIds };
            var stockShortage = await _stockShortageService.Value.CreateStockShortageForBin(createStockShortage);
            // A null result from the service is shown as the shortage already existing.
            Core.Snackbar.Show(stockShortage != null ? VelnovioMobileResource.StockShortage_Success : VelnovioMobileResource.StockShortage_Exists);

            CoreMethods.RemoveFromNavigation<ScanInScanBarcodeViewModel>(false);
            // If transport bins remain, scanning resumes on the bins screen; otherwise the
            // picklist screen becomes the new root.
            if (ProcessModel.TransportBins.Any())
            {
                await Core.Navigation.ReturnToPage<ScanInScanTransportBinsViewModel>(ProcessModel, true);
            }
            else
            {
                CoreMethods.RemoveFromNavigation<ScanInScanPicklistViewModel>(false);
                await Core.Navigation.PopToNewRoot<ScanInScanPicklistViewModel>(ProcessModel, true);
            }
        }
    }
}
