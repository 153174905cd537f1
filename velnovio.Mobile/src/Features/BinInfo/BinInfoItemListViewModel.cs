/*
 * Lists the items held in one bin, with totals, and opens a detail page for an item picked from
 * the list. It shares one BinInfoProcessModel with the next page. Picking an item looks up its
 * info by barcode while a busy indicator shows, stores the result on that model, then pushes
 * BinInfoItemDetailViewModel with it.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Item;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.BinInfo
{
    public class BinInfoItemListViewModel : ProcessViewModelBase<BinInfoProcessModel>
    {
        //
        // Fields

        private readonly IItemService _itemService;
        private readonly IAuthenticationService _authenticationService;

        //
        // Constructors

        public BinInfoItemListViewModel(
            ICoreMobileServicesFactory coreFactory,
            IItemService itemService,
            IAuthenticationService authenticationService
        ) : base(
            coreFactory
        )
        {
            _itemService = itemService;
            _authenticationService = authenticationService;
        }

        //
        // Methods

        protected override Task<MobileShared.Core.ValidationResult> OnContinueValidate() => throw new NotImplementedException("Does not get called.");

        public override Task OnContinue() => throw new NotImplementedException("Does not get called.");

        //
        // Properties

        public BinItemQuantityAndPriceResultDto SelectedItem
        {
            // Always null, so after the setter raises PropertyChanged the bound list reads null
            // back and shows no item as selected.
            get => null;
            set
            {
                if (value == null)
                    return;

                // Not awaited, so the setter returns before the item info has loaded.
                ProcessSelection(value);
                RaisePropertyChanged();
            }
        }

        private async Task ProcessSelection(BinItemQuantityAndPriceResultDto selectedItem)
        {
            // Get item info
            var itemInfo = await RunWithActivityIndicator(() => _itemService.GetItemInfo(selectedItem.Barcode));

            // Advance process
            ProcessModel.ItemInfo = itemInfo;
            await CoreMethods.PushPageModel<BinInfoItemDetailViewModel>(ProcessModel);
        }

        /// <summary>
        /// Adds the quantities of all lines, for example lines of 2 and 3 give 5; an empty list
        /// gives 0.
        /// </summary>
        public int ItemsCount => ProcessModel.ItemsInBin.Sum(x => x.Quantity);

        /// <summary>
        /// Each line counts quantity times unit price, for example 2 at 1.50 plus 1 at 4 gives
        /// 7.00.
        /// </summary>
        public decimal PriceSum => ProcessModel.ItemsInBin.Sum(x => x.Quantity * x.Price);
        public decimal SupplierPriceSum => ProcessModel.ItemsInBin.Sum(x => x.Quantity * x.SupplierPrice);

        /// <summary>
        /// Either permission is enough to show the price totals.
        /// </summary>
        public bool CanSeePrices => _authenticationService.User.HasPermission("EK") || _authenticationService.User.HasPermission("EK_V");
    }

    /// <summary>
    /// Holds the state that moves between the bin pages; ItemInfo is filled in only when an item is
    /// picked.
    /// </summary>
    public class BinInfoProcessModel
    {
        public string BinName { get; set; }
        public System.Collections.Generic.IList<BinItemQuantityAndPriceResultDto> ItemsInBin { get; set; }

        public MobileShared.Models.Common.ItemInfoModel ItemInfo { get; set; }
    }
}
