/*
 * Drives an item search screen: the user types a term, OnContinue logs an analytics event, runs a
 * quick search through the item service and pushes a results page with what it finds. When a
 * scanner page returns, ReverseInit stores its result as the barcode on the shared process model.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.MobileShared.Services.Item;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Common.Search
{
    public class ItemSearchViewModel : ProcessViewModelBase<ISearchableItemProcessModel>
    {
        private readonly IItemService _itemService;
        private readonly IAnalyticsService _analyticsService;

        private string _searchTerm;

        public ItemSearchViewModel(ICoreMobileServicesFactory coreFactory, IItemService itemService, IAnalyticsService analyticsService) : base(coreFactory)
        {
            _itemService = itemService;
            _analyticsService = analyticsService;
        }

        public string SearchTerm
        {
            get
            {
                return _searchTerm;
            }
            set
            {
                // Notification is raised on every set, even when the value is unchanged.
                _searchTerm = value;
                RaisePropertyChanged(nameof(SearchTerm));
            }
        }

        public override void ReverseInit(object returnedData)
        {
            // The base receives the current process model, not the returned data; a non-string
            // return leaves Barcode null.
            base.ReverseInit(ProcessModel);
            ProcessModel.Barcode = returnedData as string;

            // removing the scanning page from the stack so it doesnt get recalled for new scans
            CoreMethods.PopPageModel(ProcessModel, false, true);
        }

        public override async Task OnContinue()
        {
            // Null or empty terms end here, so no event is sent and no search runs;
            // whitespace-only terms still pass.
            if (string.IsNullOrEmpty(SearchTerm))
            {
                return;
            }

            _analyticsService.SendEvent("Item Search", "Search by item name/code", SearchTerm);

            var results = await _itemService.ItemQuickSearch(SearchTerm);

            // Results are marked as an item search, not a bin search, for the results page.
            var processModel = new SimpleItemSearchProcessModel
            {
                Results = results,
                IsBinSearch = false
            };

            await CoreMethods.PushPageModel<SearchResultViewModel>(processModel, false, true);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // nothing to validate
            return Task.FromResult<ValidationResult>(null);
        }
    }
}
