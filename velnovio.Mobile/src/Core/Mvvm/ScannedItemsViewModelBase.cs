/*
 * Gives process pages the list of items held by the process model, with a running total and
 * commands to remove one item or all of them. Init hooks the process model's property changes to
 * the total and refreshes both bound properties. Continuing, clearing the list and removing its
 * last item all pop back to the previous page model, passing the same process model. Each removal
 * asks for confirmation first, without the error sound.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Core.Mvvm
{
    /// <summary>
    /// Lists the items a process has scanned and lets the user remove one or all of them.
    /// </summary>
    public abstract class ScannedItemsViewModelBase<TModel> : ProcessViewModelBase<TModel>
        where TModel : ScannedItemsModelBase
    {
        private ICommand _clearAllCommand;
        private ICommand _removeItemCommand;

        protected ScannedItemsViewModelBase(ICoreMobileServicesFactory coreFactory)
            : base(coreFactory)
        {
        }

        /// <summary>
        /// Both read ProcessModel null-safely, so before Init they give null and 0.
        /// </summary>
        public ObservableCollection<ScannedItemModel> Items => ProcessModel?.ScannedItems;

        public int ScannedItemsTotal => ProcessModel?.ScannedItemsTotal ?? 0;

        public ICommand ClearAllCommand => _clearAllCommand ??= new VelnovioTaskCommand(arg => ClearAll(), this);

        public ICommand RemoveItemCommand => _removeItemCommand ??= new VelnovioTaskCommand(arg => RemoveItem((ScannedItemModel)arg), this);

        public override void Init(object initData)
        {
            base.Init(initData);
            // Any property change of the process model, whatever its name, is reported as a change
            // of the total. The handler is added again on each Init call.
            ProcessModel.PropertyChanged += (sender, args) => RaisePropertyChanged(nameof(ScannedItemsTotal));
            // Raised after base.Init so the view re-reads both properties from the process model
            // that Init has put in place.
            RaisePropertyChanged(nameof(Items));
            RaisePropertyChanged(nameof(ScannedItemsTotal));
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // No validation result is returned, so nothing on this page is checked before
            // continuing.
            return Task.FromResult<ValidationResult>(null);
        }

        public override Task OnContinue()
        {
            // The process model is handed back to the previous page model.
            return CoreMethods.PopPageModel(ProcessModel);
        }

        private async Task ClearAll()
        {
            if (await Core.Alerts.YesNo(VelnovioMobileResource.ScannedItems_RemoveItems_Title, VelnovioMobileResource.ScannedItems_RemoveItems, false))
            {
                // Clearing happens before popping, so the calling page receives a model with no
                // scanned items.
                ProcessModel.ScannedItems.Clear();
                await CoreMethods.PopPageModel(ProcessModel);
            }
        }

        private async Task RemoveItem(ScannedItemModel item)
        {
            // A null parameter does nothing and shows no question. The false argument keeps the
            // error sound silent.
            if (item != null && await Core.Alerts.YesNo(VelnovioMobileResource.ScannedItems_RemoveItem_Title, VelnovioMobileResource.ScannedItems_RemoveItem, false))
            {
                ProcessModel.ScannedItems.Remove(item);
                // Once the list is empty the page closes itself and returns the model, just as
                // ClearAll does.
                if (ProcessModel.ScannedItems.Count == 0)
                {
                    await CoreMethods.PopPageModel(ProcessModel);
                }
            }
        }
    }
}
