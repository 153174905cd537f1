/*
 * Looks up the contents of a storage bin by name and opens a result page listing them. The user
 * enters a bin name, and continuing sends an analytics event, fetches the bin's item quantities
 * from the bin service, maps them to item models and pushes a search result page flagged as a bin
 * search. When a page returns data here, that data becomes the barcode on the shared process model
 * and this page is popped.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.Common.Search
{
    public class BinSearchViewModel : ProcessViewModelBase<ISearchableItemProcessModel>
    {
        private string _binName;
        private readonly IBinService _binService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IMapper _mapper;


        public BinSearchViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService, IAnalyticsService analyticsService, IMapper mapper) : base(coreFactory)
        {
            _binService = binService;
            _analyticsService = analyticsService;
            _mapper = mapper;
        }

        public string BinName
        {
            get => _binName;
            set
            {
                _binName = value;
                // Raising the change notification lets a bound entry field and commands see the
                // new bin name.
                RaisePropertyChanged();
            }
        }
        
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(ProcessModel);
            // A non-string return value gives a null barcode through the "as" cast instead of
            // throwing.
            ProcessModel.Barcode = returnedData as string;
            CoreMethods.PopPageModel(ProcessModel, false, true);
        }

        public override async Task OnContinue()
        {
            // A null or empty name returns before any analytics event or service call, so the user
            // stays on this page.
            if (string.IsNullOrEmpty(BinName))
            {
                return;
            }
            _analyticsService.SendEvent("Item Search", "Search in bin", BinName);
            IEnumerable<BinItemQuantityResultDto> res = await _binService.GetBinItems(BinName);
            var list = _mapper.Map<IList<ItemInfoModel>>(res);
            // Results hold the mapped items and IsBinSearch marks where they came from.
            var model = new SimpleItemSearchProcessModel
            {
                Results = list,
                IsBinSearch = true,
            };
            await CoreMethods.PushPageModel<SearchResultViewModel>(model, false, true);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // Resolves at once with a null result.
            return Task.FromResult<ValidationResult>(null);
        }
    }
}
