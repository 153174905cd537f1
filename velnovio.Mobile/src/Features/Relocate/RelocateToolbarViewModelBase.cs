/*
 * Shared base for relocate steps that show a toolbar and keep its state in step with the
 * RelocateProcessModel. Init attaches a handler to the scanned items that refreshes the total and
 * the suggested-bins flag on each change. The class builds the secondary toolbar items, lazily
 * creates cached commands for scanned items, restart and item or bin search, and switches the
 * default source bin mode on or off. Derived steps call ValidateScannedItems or
 * ValidateAndAddScannedItems to check that a bin holds enough stock before an item is added.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Features.Common.Search;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.Mobile.Core;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.MobileShared.Interfaces;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Relocate
{
    public abstract class RelocateToolbarViewModelBase : ToolbarProcessViewModelBase<RelocateProcessModel>
    {
        /// <summary>
        /// Lazy, so app settings are resolved only when the default source bin is cleared.
        /// </summary>
        private readonly Lazy<IAppSettings> _appSettings;
        private IVelnovioCommand _scannedItemsCommand;
        private IVelnovioCommand _restartCommand;
        private IVelnovioCommand _itemSearchCommand;
        private IVelnovioCommand _binSearchCommand;
        

        protected RelocateToolbarViewModelBase(ICoreMobileServicesFactory coreFactory, Lazy<IAppSettings> appSettings) : base(coreFactory)
        {
            _appSettings = appSettings;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // The handler is attached to the collection of the model received in Init and runs on
            // every change to that collection.
            ProcessModel.ScannedItems.CollectionChanged += ScannedItems_CollectionChanged_SuggestedBins;
        }

        private void ScannedItems_CollectionChanged_SuggestedBins(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(ScannedItemsTotal));
            // Suggested bins are shown only while at least one item is scanned.
            ProcessModel.ShouldDisplaySuggestedBins = ScannedItemsTotal > 0;
            RaisePropertyChanged(nameof(ShouldDisplaySuggestedBins));
            RaisePropertyChanged(nameof(ScannedItemCanExecute));
        }

        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var scannedItemsToolbar = new ToolbarItem
            {
                Text = VelnovioMobileResource.General_ScannedItems,
                Order = ToolbarItemOrder.Secondary,
                Command = ScannedItemsCommand
            };
            var restartProgressToolbar = new ToolbarItem
            {
                Text = VelnovioMobileResource.General_RestartProgram,
                Order = ToolbarItemOrder.Secondary,
                Command = RestartCommand
            };
            // The label is chosen when the toolbar is built: with the default source bin on it
            // offers Disable, otherwise Enable.
            var defaultBinToolbar = new ToolbarItem
            {
                Text = string.Format(
                    VelnovioMobileResource.Relocate_Toolbar_DefaultBin,
                    ProcessModel.DefaultSourceBinEnabled
                        ? VelnovioMobileResource.General_Disable
                        : VelnovioMobileResource.General_Enable),
                Order = ToolbarItemOrder.Secondary,
                Command = new VelnovioTaskCommand(_ => SetDefaultSourceBin(), _ => true, this)
            };
            return new ObservableCollection<ToolbarItem>
            {
                scannedItemsToolbar,
                restartProgressToolbar,
                defaultBinToolbar
            };
        }

        /// <summary>
        /// Each command is created on first access and reused. Scanned items and restart are
        /// enabled only while the scanned list is non-empty.
        /// </summary>
        protected IVelnovioCommand ScannedItemsCommand => _scannedItemsCommand ??
            (_scannedItemsCommand = new VelnovioTaskCommand(_ => CoreMethods.PushPageModel<RelocateScannedItemsViewModel>(ProcessModel), _ => ProcessModel.ScannedItems.Any(), this));

        protected IVelnovioCommand RestartCommand => _restartCommand ??
            (_restartCommand = new VelnovioTaskCommand(_ => RestartProcess(), _ => ProcessModel.ScannedItems.Any(), this));

        protected IVelnovioCommand ItemSearchCommand => _itemSearchCommand ??
            (_itemSearchCommand = new VelnovioTaskCommand(_ => CoreMethods.PushPageModel<ItemSearchViewModel>(ProcessModel), _ => true, this));

        protected IVelnovioCommand BinSearchCommand => _binSearchCommand ??
            (_binSearchCommand = new VelnovioTaskCommand(_ => CoreMethods.PushPageModel<BinSearchViewModel>(ProcessModel), _ => true, this));

        public bool DefaultSourceBinEnabled => ProcessModel.DefaultSourceBinEnabled;

        public int ScannedItemsTotal => ProcessModel.ScannedItemsTotal;

        public bool ShouldDisplaySuggestedBins => ProcessModel.ShouldDisplaySuggestedBins;

        private bool ScannedItemCanExecute() => ProcessModel.ScannedItems.Any();

        /// <summary>
        /// When the mode is off, this opens the default source bin modal for this model. When it is
        /// on, it asks for confirmation before turning it off.
        /// </summary>
        private Task SetDefaultSourceBin()
        {
            if (!ProcessModel.DefaultSourceBinEnabled)
                return CoreMethods.PushPageModel<RelocateDefaultSourceBinModalViewModel>(ProcessModel, true);
            else return DisableDefaultSourceBin();
        }

        private async Task DisableDefaultSourceBin()
        {
            if (await Core.Alerts.YesNo(
                    VelnovioMobileResource.Relocate_DefaultSourceBin,
                    VelnovioMobileResource.Relocate_DefaultSourceBinDisableLabel))
            {
                // Clearing the saved bin and restarting from a fresh RelocateProcessModel(null)
                // turns the default mode off and discards the current scanned items. Nothing
                // changes if the user answers No.
                _appSettings.Value.RelocateSourceBin = null;
                await Core.Navigation.PopToNewRoot<RelocateEnterBinViewModel>(new RelocateProcessModel(null), true);
            }
        }

        /// <summary>
        /// Compares the requested quantity plus what is already pending for the same item key
        /// against the bin stock. Example: a bin holding 10, Quantity 4 and pending 7 gives 11,
        /// which exceeds 10 and returns the error naming 11. With Quantity 3 the sum is 10, which
        /// passes and returns null.
        /// </summary>
        protected ValidationResult ValidateScannedItems(int binItemQuantity)
        {
            var scannedItem = GetScannedItemModel(ProcessModel);
            var toMoveCombinedWithPending = ProcessModel.Quantity + ProcessModel.GetCurrentPendingQuantity(scannedItem.Key);

            if (binItemQuantity < toMoveCombinedWithPending)
                return new ValidationResult(string.Format(VelnovioMobileResource.General_NoStockInBinForSumWithPending, toMoveCombinedWithPending));
            return null;
        }

        /// <summary>
        /// Adds the scanned item only when validation passes. The ValidationResult is returned
        /// either way, so callers can show the message.
        /// </summary>
        protected ValidationResult ValidateAndAddScannedItems(int binItemQuantity)
        {
            var validationResult = ValidateScannedItems(binItemQuantity);
            if (validationResult == null)
            {
                HandleAddScannedItem(false);
            }
            return validationResult;
        }
    }
}
