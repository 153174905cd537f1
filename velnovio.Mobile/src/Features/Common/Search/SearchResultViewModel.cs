/*
 * Lists the items held in a SimpleItemSearchProcessModel and, when one is picked, leaves this page
 * and passes back that item's barcode. Assigning SelectedItem raises the property change and then
 * starts OnItemSelected. OnContinue and its validation do no work here.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using velnovio.MobileShared.Models.Common;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Features.Common.Search
{
    public class SearchResultViewModel : ProcessViewModelBase<SimpleItemSearchProcessModel>
    {
        private ItemInfoModel _selectedItem;

        public SearchResultViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        public ItemInfoModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                RaisePropertyChanged();
                // The setter starts the pop without awaiting it, so it returns before navigation
                // finishes.
                this.OnItemSelected();
            }
        }        

        public bool SearchResultsEmpty
        {
            get
            {
                // True when Results holds zero items.
                return !ProcessModel.Results.Any();
            }
        }

        public override Task OnContinue()
        {
            return Task.CompletedTask;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult(default(ValidationResult));
        }

        protected async Task OnItemSelected()
        {            
            // Clearing the selection to null also reaches here and returns without leaving the
            // page.
            if (SelectedItem == null)
            {
                return;
            }

            // The selected item's Barcode is the value handed back when this page is popped.
            await this.CoreMethods.PopPageModel(SelectedItem.Barcode);
        }
    }
}
