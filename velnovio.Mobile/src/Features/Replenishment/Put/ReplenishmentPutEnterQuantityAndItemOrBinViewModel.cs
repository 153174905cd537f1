/*
 * Drives the put step of a replenishment on a handheld: items are scanned from the transport bin
 * with a quantity, and then a target bin is scanned to put them all away in one update. Each item
 * scan is checked against stock on the transport bin, may detour to a batch-management page, and
 * is added to the process model's list of scanned items. A later bin scan sends that list to the
 * replenishment service, clears it, reloads the document's items, and either stays for more scans,
 * returns when the transport bin is done, or closes the whole document. The shared process model
 * carries the current item, the scanned-item list and the last scanned item between these steps.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Replenishment;
using velnovio.MobileShared.Services.Stock;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Replenishment.Put
{
    public class ReplenishmentPutEnterQuantityAndItemOrBinViewModel : ToolbarProcessViewModelBase<ReplenishmentPutProcessModel>,
        IResettableViewModel, ISuggestedBinCapability
    {
        private readonly IAppSettings _appSettings;
        private readonly IBinService _binService;
        private readonly IReplenishmentService _replenishmentService;
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly Lazy<IAuthenticationService> _authenticationService;

        private int _quantity;
        private string _barcodeOrBin;
        private bool _isBinSuggestionsVisible;
        /// <summary>
        /// Lets suggested bins be fetched once per set of gathered items, and only for the item
        /// that was scanned first; ResetPutProcess clears it after a put.
        /// </summary>
        private bool _wasBinSuggestionsAlreadyLoaded;
        /// <summary>
        /// Set by OnContinueValidate only when the scanned code is resolved as an existing bin;
        /// OnContineError reads it to decide whether to discard the gathered items.
        /// </summary>
        private bool _binWasScanned;
        private ICommand _showBinSuggestionsCommand;
        private IVelnovioCommand _transportBinEmptyCommand;
        private IVelnovioCommand _moveAllItems;

        public ReplenishmentPutEnterQuantityAndItemOrBinViewModel(ICoreMobileServicesFactory coreFactory,
            IAppSettings appSettings,
            IBinService binService,
            IReplenishmentService replenishmentService,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<IAuthenticationService> authenticationService
        ) : base(coreFactory)
        {
            _appSettings = appSettings;
            _binService = binService;
            _replenishmentService = replenishmentService;
            _velnovioSettingsService = velnovioSettingsService;
            _authenticationService = authenticationService;

            SuggestedBins = new ObservableCollection<BinModel>();
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // With nothing left to put, the document is closed straight away. The async finish
            // runs through a command because Init is synchronous.
            Quantity = _appSettings.DefaultQuantity;
            if (!ProcessModel.AnyMoreItemsToBePut())
            {
                var command = new VelnovioTaskCommand(arg => FinishReplenishmentPut(), this);
                command.Execute(this);
            }
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            // On return from the batch-management page, continue is run again when the entered
            // data is now valid. ScannedBarcode was not reset before that page was opened, so the
            // same item is processed again with the entered batch or date.
            if ((ProcessModel.CurrentItemBatchNumber?.IsRequired ?? false) || (ProcessModel.CurrentItemBestBeforeDate?.IsRequired ?? false))
            {
                if (ProcessModel.ValidBatchManagementData())
                {
                    ContinueCommand.Execute(null);
                }
            }
        }

        protected override System.Collections.ObjectModel.ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var toolbarItems = new System.Collections.ObjectModel.ObservableCollection<ToolbarItem>();
            var emptyTransportBinItem = new ToolbarItem()
            {
                Text = VelnovioMobileResource.Replenishment_TransportBinEmpty,
                Order = ToolbarItemOrder.Secondary,
                Command = TransportBinEmptyCommand
            };

            toolbarItems.Add(emptyTransportBinItem);
            // The move-all entry is added only for users with this permission; the
            // transport-bin-empty entry is always present.
            if (_authenticationService.Value.User.HasPermission("BIM"))
            {
                var putItemsFromTransportBin = new ToolbarItem()
                {
                    Text = VelnovioMobileResource.Replenishment_Put_All_Items_to_Target_Bin,
                    Order = ToolbarItemOrder.Secondary,
                    Command = MoveAllItemsCommand
                };
                toolbarItems.Add(putItemsFromTransportBin);
            }

            return toolbarItems;
        }

        /// <summary>
        /// Until at least one item has been gathered, only an item code is accepted, so the label
        /// asks for the item alone.
        /// </summary>
        public string ScanItemOrBinLabelText =>
            ProcessModel.HasScannedItems()
                ? VelnovioMobileResource.Relocate_ScanItemOrBinLabelText_ScanItemOrBin
                : VelnovioMobileResource.General_ItemCode;

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            _binWasScanned = false;

            // A null result means the code passed the item check, and continue goes ahead.
            ValidationResult scannedCodeValidationResult = await ValidationHelper.ValidateScanendCodeForReplenishment(_velnovioSettingsService, ScannedBarcode, this.ProcessModel);

            if (scannedCodeValidationResult is null)
            {
                return null;
            }

            // A code that fails the item check is tried as a bin only after items have been
            // gathered. With an empty list, the item error is returned instead.
            if (!ProcessModel.HasScannedItems() && scannedCodeValidationResult != null)
            {
                return scannedCodeValidationResult;
            }

            var binExists = await _binService.BinExists(ScannedBarcode);
            if (!binExists)
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            _binWasScanned = true;
            return null;
        }

        public override async Task OnContinue()
        {
            // The current item is checked first, so a code resolved as an item is handled as an
            // item even while gathered items are waiting for a bin.
            if (ProcessModel.CurrentItem != null)
            {
                await HandleItem();
            }
            else if (ProcessModel.HasScannedItems())
            {
                await HandleBin();
            }
            HandleToolbarChangeCanExecute();
        }

        /// <summary>
        /// Both setters below call ChangeContinueCanExecute, so an empty code or a quantity of zero
        /// or less disables continue at once.
        /// </summary>
        public override bool CanContinue(object param) => !string.IsNullOrEmpty(ScannedBarcode) && Quantity > 0;

        public override Task OnContineError()
        {
            if (_binWasScanned)
            {
                // A failure after a bin scan drops every gathered item and any cached suggestions,
                // so the user starts the put again from the first item.
                ResetPutProcess();
            }

            return Task.CompletedTask;
        }

        public void Reset()
        {
            // Setting ScannedBarcode also resets the current item through its setter.
            ScannedBarcode = string.Empty;
            Quantity = _appSettings.DefaultQuantity;
            ProcessModel.ResetCurrentItem();

            RaisePropertyChanged(nameof(ScanItemOrBinLabelText));
            // The label is raised again because emptying the list in ResetPutProcess switches its
            // text back to item only.
            Core.Navigation.NotifySamePageRebound();
        }

        private void ResetPutProcess()
        {
            ProcessModel.ScannedItemDataParamsList.Clear();
            ProcessModel.ShouldDisplaySuggestedBins = false;
            _wasBinSuggestionsAlreadyLoaded = false;
            Reset();
        }

        public void SetSelectedBin(string selectedBin)
        {
            ScannedBarcode = selectedBin;
        }

        public ICommand SuggestedBinSelectedCommand =>
            new SuggestedBinsHelper(this, Core, ContinueCommand)
                .SuggestedBinSelectedCommand;

        public ICommand ShowBinSuggestionsCommand =>
            _showBinSuggestionsCommand ??= new VelnovioVoidCommand(async arg =>
            {
                if (!_wasBinSuggestionsAlreadyLoaded)
                {
                    // The transport bin's own name is passed to the suggestion call, and
                    // suggestions are based on LastScannedItem, which HandleItem sets before
                    // calling ShowSuggestedBins.
                    var items = await _binService.SuggestBinsOrEmptyMessage(
                        StockMovementOperationsEnum.ReplenishmentPut,
                        ProcessModel.LastScannedItem.ItemId,
                        new[] { ProcessModel.TransportBin.Name }
                    );

                    SuggestedBins.Clear();
                    // A null result leaves the collection empty, because it was cleared just
                    // before.
                    items?.ToList().ForEach(x => SuggestedBins.Add(x));
                    _wasBinSuggestionsAlreadyLoaded = true;
                }

                // Each run toggles visibility. ShowSuggestedBins sets it to false first, so
                // running from there always ends with the list shown.
                IsBinSuggestionsVisible = !IsBinSuggestionsVisible;
            }, this);

        public ObservableCollection<BinModel> SuggestedBins { get; set; }

        public bool IsBinSuggestionsVisible
        {
            get => _isBinSuggestionsVisible;
            set
            {
                _isBinSuggestionsVisible = value;
                RaisePropertyChanged(nameof(IsBinSuggestionsVisible));
            }
        }

        public int Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                RaisePropertyChanged(nameof(Quantity));
                ChangeContinueCanExecute();
            }
        }

        public string ScannedBarcode
        {
            get => _barcodeOrBin;
            set
            {
                _barcodeOrBin = value;
                // Any change to the code text clears the item resolved earlier, so a stale item
                // cannot be put with a new code.
                ProcessModel.ResetCurrentItem();
                RaisePropertyChanged(nameof(ScannedBarcode));
                ChangeContinueCanExecute();
            }
        }

        public async Task TransportBinEmpty()
        {
            await CoreMethods.PushPageModel<ReplenishmentPutReportStockShortageViewModel>(ProcessModel);
        }

        public async Task MoveAllItems()
        {
            await CoreMethods.PushPageModel<ReplenishmentPutMoveAllItemsFromTransportBinViewModel>(ProcessModel);
        }

        public IVelnovioCommand TransportBinEmptyCommand =>
            _transportBinEmptyCommand ??= new VelnovioVoidCommand(args => TransportBinEmpty(), this);
        
        public IVelnovioCommand MoveAllItemsCommand =>
            _moveAllItems ??= new VelnovioVoidCommand(args => MoveAllItems(), this);

        private async Task HandleItem()
        {
            var item = ProcessModel.CurrentItem;
            TransportBinDto transportBin = item.TransportBin;
            // Stock is read for this item on the item's own transport bin only; no rows stops the
            // scan with a snackbar warning.
            var stock = await StockHelper.CheckStock(null, transportBin.Name, item.ItemId);

            if (stock == null || !stock.Any())
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.Replenishment_Pick_NoStockOnBin, isSnackbar: true);
                return;
            }

            bool isSameBBDorBNOnSameItems = BatchManagementHelper.IsSameBBDorBNOnSameItems(stock);

            // If there are multiple stock availability with batch management but same batch number or best before (IsSameBBDorBNOnSameItems), 
            // auto populate batch number or best before.
            // Else If there are multiple stock availability with batch management and NOT same batch number or best before, user
            // has to manually enter batch number or best before date everytime during quantity input for the item.
            if ((ProcessModel.CurrentItemBatchNumber?.IsRequired ?? false) || (ProcessModel.CurrentItemBestBeforeDate?.IsRequired ?? false))
            {
                // The batch page is skipped when the data already entered is valid, or when every
                // stock row carries the same batch number or best-before date, so those values can
                // be taken from stock.
                if (!ProcessModel.ValidBatchManagementData() && !isSameBBDorBNOnSameItems)
                {
                    // Quantity is set to 1 before the batch-management page is pushed, and that
                    // value is put when continue reruns on return.
                    Quantity = 1;
                    await CoreMethods.PushPageModel<Shared.ReplenishmentBatchManagementViewModel>(ProcessModel);
                    return;
                }
            }

            var currentItemToAdd = new ItemDataParams
            {
                ItemId = ProcessModel.CurrentItem.ItemId,
                PutQty = Quantity,
                BatchNumber = (ProcessModel.CurrentItemBatchNumber?.IsRequired ?? false) ? GetBatchNumber(isSameBBDorBNOnSameItems, stock) : null,
                BestBeforeDate = (ProcessModel.CurrentItemBestBeforeDate?.IsRequired ?? false) ? GetBestBeforeDate(isSameBBDorBNOnSameItems, stock) : null,
            };

            ProcessModel.AddScannedItemToList(currentItemToAdd);
            ProcessModel.LastScannedItem = ProcessModel.CurrentItem;
            ProcessModel.ShouldDisplaySuggestedBins = true;
            ShowSuggestedBins();
            // Reset clears the code and quantity but not the gathered list, so further items can
            // be scanned before the bin.
            Reset();
        }

        private string GetBatchNumber(bool isSameBBDorBNOnSameItems, IEnumerable<BinItemQuantityResultDto> itemsOnBin)
        {
            // Stock is known to be non-empty here, so the first row is used. For example, two rows
            // both carrying the same batch number give that batch number; with differing rows, the
            // value entered on the batch page is used.
            return isSameBBDorBNOnSameItems
                ? itemsOnBin.FirstOrDefault().InventoryKey?.BatchNumber
                : ProcessModel.CurrentItemBatchNumber.Value;
        }

        private DateTime? GetBestBeforeDate(bool isSameBBDorBNOnSameItems, IEnumerable<BinItemQuantityResultDto> itemsOnBin)
        {
            // Same choice as GetBatchNumber, applied to the best-before date.
            return isSameBBDorBNOnSameItems
                ? itemsOnBin.FirstOrDefault().InventoryKey?.BestBeforeDate
                : ProcessModel.CurrentItemBestBeforeDate.Value;
        }

        private async Task HandleBin()
        {
            var binData = await _binService.GetBinByName(ScannedBarcode, false);

            var binId = binData?.Id;

            // An unknown bin name ends the step silently with the gathered list kept, because
            // validation already reported missing bins.
            if (!binId.HasValue)
            {
                return;
            }

            var updateParams = new ReplenishmentLinePutUpdateParams
            {
                TransportBinId = ProcessModel.TransportBin.Id,
                ToBinId = binId.Value,
                ItemsData = ProcessModel.ScannedItemDataParamsList
            };

            var result = await _replenishmentService.PutReplenishmentLine(ProcessModel.ReplenishmentDocument.Id, updateParams);

            ResetPutProcess();

            // Items are reloaded after each put so that the checks below see the quantities still
            // open.
            var items = await _replenishmentService.GetReplenishmentItemDetailsByReplenishmentId(ProcessModel.ReplenishmentDocument.Id);
            ProcessModel.SetReplenishmentItems(items);

            if (!ProcessModel.AnyMoreItemsToBePut())
            {
                await FinishReplenishmentPut();
                return;
            }

            // When the whole document still has work but this transport bin has none, the page is
            // popped so another transport bin can be chosen.
            if (!ProcessModel.AnyMoreItemsToBePutOnCurrentTransportBin())
            {
                var snackbarText = string.Format(VelnovioMobileResource.Replenishment_All_Items_For_Bin_Were_Put, ProcessModel.TransportBin.Name);
                Core.Snackbar.Show(snackbarText);
                await CoreMethods.PopPageModel();
                return;
            }

            // Example: a put of 3 items to a bin shows that count and that bin's name from the
            // service result.
            var resultText = string.Format(VelnovioMobileResource.Replenishment_Nr_Of_Items_Moved, result.NrOfItems, binData.Name);
            Core.Snackbar.Show(resultText);
            ProcessModel.LastScannedItem.ToBinId = binId;
        }

        private async Task FinishReplenishmentPut()
        {
            // Closing sets the document status to Closed, and the process model takes the updated
            // document before the snackbar reads its number.
            var updatedDocument = await _replenishmentService.UpdateDocument(
                ProcessModel.ReplenishmentDocument.Id, ReplenishmentStatusEnum.Closed);

            ProcessModel.UpdateDocumentAfterStatusChange(updatedDocument);
            var snackbarText = string.Format(
                VelnovioMobileResource.Replenishment_Document_Nr_Closed,
                ProcessModel.ReplenishmentDocument.DocumentNumber
            );
            Core.Snackbar.Show(snackbarText, SnackbarDurationEnum.Long);
            await CoreMethods.PopPageModel();
        }

        private void ShowSuggestedBins()
        {
            // The flag is set by HandleItem just before this call and cleared by ResetPutProcess.
            if (!ProcessModel.ShouldDisplaySuggestedBins)
            {
                return;
            }

            IsBinSuggestionsVisible = false;
            ShowBinSuggestionsCommand.Execute(null);
        }
        
        private void HandleToolbarChangeCanExecute()
        {
            // Commands are refreshed after each continue because their enabled state can change
            // once items are put or the list is cleared.
            if (ToolbarItems==null)
            {
                return;
            }
            
            foreach (var item in ToolbarItems)
            {
                var command = item.Command as IVelnovioCommand;
                command?.ChangeCanExecute();
            }
        }
    }
}
