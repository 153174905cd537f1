/*
 * Abstract toolbar base for basic stock operation screens. It builds a secondary toolbar whose
 * single entry opens the scanned-items page. Its commands are created lazily on first access and
 * then cached; each hands the same ProcessModel instance to the page it pushes, so those pages
 * work on this process's state. Two helpers let subclasses check whether continuous scanning
 * applies to the current item and clear the item's optional batch, date and serial values. The
 * settings service is resolved only when the continuous-scanning check runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Features.Common.Search;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Forms;
using IVelnovioCommand = velnovio.Infrastructure.Common.Standard.Interfaces.Core.IVelnovioCommand;
using VelnovioDbSettingsEnum = velnovio.Infrastructure.Common.Standard.Enums.VelnovioDbSettingsEnum;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public abstract class BasicStockOperationToolbarModel : ToolbarProcessViewModelBase<BasicStockOperationProcessModel>
    {
        private IVelnovioCommand _scannedItemsCommand;
        private IVelnovioCommand _restartCommand;
        private IVelnovioCommand _itemSearchCommand;
        private IVelnovioCommand _binSearchCommand;
        private Lazy<IVelnovioSettingsService> _settingsService;

        protected BasicStockOperationToolbarModel(ICoreMobileServicesFactory coreFactory, 
            Lazy<IVelnovioSettingsService> settingsService)
            : base(coreFactory)
        {
            _settingsService = settingsService;
        }
        
        /// <summary>
        /// A fresh collection is built on each call, but its command is the cached
        /// ScannedItemsCommand instance.
        /// </summary>
        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            return new ObservableCollection<ToolbarItem>
            {
                new ToolbarItem
                {
                    Text = VelnovioMobileResource.General_ScannedItems,
                    Order = ToolbarItemOrder.Secondary,
                    Command = ScannedItemsCommand
                }
            };
        }

        /// <summary>
        /// Can execute only while ScannedItems is non-empty, so the toolbar entry is disabled until
        /// the first scan.
        /// </summary>
        protected IVelnovioCommand ScannedItemsCommand => _scannedItemsCommand ??
                                                      (_scannedItemsCommand =
                                                          new VelnovioTaskCommand(arg =>
                                                              CoreMethods.PushPageModel<
                                                                  BasicStockOperationScannedItemsViewModel>(
                                                                  ProcessModel), arg => ProcessModel.ScannedItems.Any(),
                                                              this));

        /// <summary>
        /// Restart has the same guard as the scanned-items command: it is available only once at
        /// least one item has been scanned.
        /// </summary>
        protected IVelnovioCommand RestartCommand => _restartCommand ?? (_restartCommand = new VelnovioTaskCommand(arg => RestartProcess(),
                                                     arg => ProcessModel.ScannedItems.Any(), this));

        /// <summary>
        /// Always executable; the search page receives the live ProcessModel so its result can be
        /// written straight back into it.
        /// </summary>
        protected IVelnovioCommand ItemSearchCommand => 
            _itemSearchCommand ?? (_itemSearchCommand =
                new VelnovioTaskCommand(arg => CoreMethods.PushPageModel<ItemSearchViewModel>(ProcessModel), arg => true, this));
        
        protected IVelnovioCommand BinSearchCommand => 
            _binSearchCommand ?? (_binSearchCommand =
                new VelnovioTaskCommand(arg => CoreMethods.PushPageModel<BinSearchViewModel>(ProcessModel), arg => true, this));

        /// <summary>
        /// Returns true only when the continuous-scanning setting is on and the item's tags contain
        /// the unique-batch tag text. The setting is always awaited first, and ItemInfo is
        /// dereferenced without a check, so it must be set before calling.
        /// </summary>
        protected async Task<bool> HasContinousScanningAndBatchNumberUnique()
        {
            bool allowContinousScanning = await _settingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.VelnovioMobile_General_AllowContinuousScanning);
            bool batchNumberIsUnique = this.ProcessModel.ItemInfo.Tags.Contains("Batch Number Unique");
            return allowContinousScanning && batchNumberIsUnique;
        }

        /// <summary>
        /// Clears only the batch, best-before and serial values; the item itself stays selected.
        /// Does nothing when no item is loaded.
        /// </summary>
        protected void ResetItemInfoOptionalFields()
        {
            if (this.ProcessModel.ItemInfo != null)
            {
                this.ProcessModel.ItemInfo.BatchNumber.Value = null;
                this.ProcessModel.ItemInfo.BestBeforeDate.Value = null;
                this.ProcessModel.ItemInfo.SerialNumber.Value = null;
            }
        }
    }
}
