/*
 * Loads scan-in history from the item stock service when the view model is initialized and exposes
 * it as Items, with ScanInHistoryEmpty derived for an empty-state view. A failed load is reported
 * in an error popup.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.ScanIn;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public class ScanInHistoryViewModel : ProcessViewModelBase<IPicklistProcessModel>
    {
        private readonly Lazy<IItemStockServiceClient> _itemStockServiceClient;
        /// <summary>
        /// Starts as an empty list, so ScanInHistoryEmpty is true before the load finishes.
        /// </summary>
        private List<ScanInHistoryDto> _scanInItemHistory = new List<ScanInHistoryDto>();
        public ScanInHistoryViewModel(
          ICoreMobileServicesFactory coreFactory,
          Lazy<IItemStockServiceClient> itemStockServiceClient
        ) : base(coreFactory) 
        {
            _itemStockServiceClient = itemStockServiceClient;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // GetScanInHistory is async void, so Init returns before data arrives and the Items
            // setter notifies the view later.
            GetScanInHistory();
        }

        public override Task OnContinue()
        {
            return null;                
        }
        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult((ValidationResult)null);
        }
        public async void GetScanInHistory() 
        {
            try
            {
                Items = await _itemStockServiceClient.Value.GetScanInHistory();
            }
            catch (Exception ex)
            {
                // Items keeps its current value, so the empty state stays shown under the error.
                await PopupHelper.ErrorOk(ex.Message);
            }
        } 

        public List<ScanInHistoryDto> Items 
        {
            get
            {
                return _scanInItemHistory;
            }
            set
            {
                _scanInItemHistory = value;
                RaisePropertyChanged("Items");
                // The empty flag is derived from Items, so it is raised with it; a null list gives
                // false, as null never equals 0.
                RaisePropertyChanged(nameof(ScanInHistoryEmpty));
            }
        }

        public bool ScanInHistoryEmpty => Items?.Count == 0;

    }

}
