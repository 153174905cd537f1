/*
 * Shows where an item is stocked. It loads the bins holding the item, groups them by location, and
 * splits the groups into the device's own location and all other locations. Init loads the
 * location list before it runs GetBins, because GetBins turns location codes into display names
 * and compares them by those names. GetBins also fills the totals and opens both sections. The two
 * expand commands toggle a section's open flag, arrow rotation and height, and closing one section
 * recalculates the other's height. Picking a bin loads that bin's priced items and opens the bin
 * info item list.
 */
using Microsoft.AppCenter.Crashes;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.BinInfo;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Features.ItemInventory;
using velnovio.Mobile.Features.PutToStock;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace velnovio.Mobile.Features.ItemInfo
{
    /// <summary>
    /// Tab view model for the item info job. ProcessModel.ItemInfo.Id selects the item whose bins
    /// are listed.
    /// </summary>
    public class ItemInfoUsedBinsTabViewModel : ProcessViewModelBase<ItemInfoProcessModel>
    {
        #region Constructor

        private readonly IBinService _binService;
        const int LocationNameHeight = 30;
        const int BinRowHeight = 50;

        public ItemInfoUsedBinsTabViewModel(ICoreMobileServicesFactory coreFactory,
                                            IBinService binService,
                                            ILocationsServiceClient locationsServiceClient,
                                            IAppSettings appSettings) : base(coreFactory)
        {
            _binService = binService;
            HasStock = false;
            // Both collections are created once here and only cleared and refilled afterwards, so
            // bound views keep the same instances.
            OtherLocationItemBins = new ObservableCollection<GroupedListViewModel<string, BinModel>>();
            CurrentLocationItemBins = new ObservableCollection<GroupedListViewModel<string, BinModel>>();
            _locationsServiceClient = locationsServiceClient;
            _appSettings = appSettings;
        }

        public override async void Init(object initData)
        {
            base.Init(initData);
            // The locations must be loaded before GetBins runs, because GetBins looks up each
            // bin's location name in _locations.
            _locations = await _locationsServiceClient.GetLocations();
            GetBinsCommand.Execute(null);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            throw new NotImplementedException("ItemInfoUsedBinsTabViewModel does not implement OnContinueValidate event.");
        }

        public override Task OnContinue()
        {
            throw new NotImplementedException("ItemInfoUsedBinsTabViewModel does not implement OnContinue event.");
        }
        #endregion

        #region Commands

        /// <summary>
        /// Each command is created on first access and cached in its backing field, so later reads
        /// return the same instance.
        /// </summary>
        public ICommand GetBinsCommand => _getBinsCommand ?? (_getBinsCommand = new VelnovioTaskCommand(args => GetBins(), this));

        /// <summary>
        /// The command parameter is cast to string and used as the bin name, so it must be a string
        /// or null.
        /// </summary>
        public ICommand GoToBinCommand => _goToBinCommand ?? (_goToBinCommand = new VelnovioTaskCommand(args => GoToSelectedBin((string)args), this));

        public ICommand Expand_Current => _expand_Current ?? (_expand_Current = new VelnovioVoidCommand(() => DoExpand_Current()));

        public ICommand Expand_Other => _expand_Other ?? (_expand_Other = new VelnovioVoidCommand(() => DoExpand_Other()));

        #endregion

        #region Private Methods

        private void DoExpand_Current()
        {
            // Open means rotation 0 and closed means rotation 90. The height comes from the open
            // calculation, or from the close helper, which returns 0.
            IsExpended_Current = !IsExpended_Current;
            Rotation_Current = IsExpended_Current ? 0 : 90;
            Current_Height = IsExpended_Current ? OnOpenCalctulateHeightOfCurrent() : OnCloseCurrent();
        }

        private void DoExpand_Other()
        {
            IsExpended_Other = !IsExpended_Other;
            Rotation_Other = IsExpended_Other ? 0 : 90;
            Other_Height = IsExpended_Other ? OnOpenCalculateHeightOfOther() : OnCloseOther();
        }

        private int OnCloseCurrent()
        {
            // Closing Current recalculates Other's height first. For example, if Other is open it
            // gets -1 and Current gets 0.
            this.Other_Height = OnOpenCalculateHeightOfOther();
            return 0;
        }

        private int OnCloseOther()
        {
            this.Current_Height = OnOpenCalctulateHeightOfCurrent();
            return 0;
        }

        private int OnOpenCalculateHeightOfOther()
        {
            // Every branch requires IsExpended_Other, and the first two cover both values of
            // IsExpended_Current. The result is -1 exactly when Other is open, otherwise 0.
            if ((IsExpended_Other == true && IsExpended_Current == true) ||
                (IsExpended_Other == true && IsExpended_Current == false) ||
                (IsExpended_Other == true && CurrentLocationItemBinsHasStock == false))
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        private int OnOpenCalctulateHeightOfCurrent()
        {
            // Every branch requires IsExpended_Current, and the second and third cover both values
            // of IsExpended_Other. The result is -1 exactly when Current is open, otherwise 0.
            if ((IsExpended_Current == true && OtherLocationItemBinsHasStock == false) ||
                (IsExpended_Current == true && IsExpended_Other == false) ||
                (IsExpended_Other == true && IsExpended_Current == true))
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        private async Task GoToSelectedBin(string binName)
        {
            // The bin's item list of the bin info job, as after entering the bin there.
            var binInfo = new BinInfoProcessModel { BinName = binName, ItemsInBin = (await _binService.GetBinItemsWithPrices(binName)).ToArray() };
            await CoreMethods.PushPageModel<BinInfoItemListViewModel>(binInfo);
        }

        private async Task GetBins()
        {
            var itemBins = await this._binService.GetBinsContainingItem(this.ProcessModel.ItemInfo.Id);
            // Sorting by name before grouping keeps the bins inside each location group in name
            // order, because GroupBy keeps source order within a group.
            itemBins = itemBins.OrderBy(x => x.Name).ToList();

            // With no bins the method returns before clearing anything, so the collections, counts
            // and HasStock keep their earlier values.
            if (!itemBins.Any())
            {
                // no stock
                return;
            }

            OtherLocationItemBins.Clear();
            CurrentLocationItemBins.Clear();

            // Each group's key is the location's display name, or null when no loaded location has
            // that code. Groups are then ordered by that name.
            var result = itemBins
                 .GroupBy(x => x.LocationCode, (key, group) => new GroupedListViewModel<string, BinModel>(_locations.FirstOrDefault(y => y.Code == key)?.GuiName, group))
                 .OrderBy(x => x.Group)
                 .ToList();

            foreach (var resultItem in result)
            {
                // The current location is matched by display name, not by code. The group whose
                // name equals the name of the location for the configured LocationCode goes to
                // CurrentLocationItemBins, and every other group goes to OtherLocationItemBins.
                string currentLocation = _locations.FirstOrDefault(x => x.Code == _appSettings.LocationCode).GuiName;
                

                if (resultItem.Group == currentLocation)
                {
                    CurrentLocationItemBins.Add(resultItem);
                    continue;
                }

                OtherLocationItemBins.Add(resultItem);

            }

            this.BinsCount = itemBins.Count();
            // Null quantities add nothing to the sum. For example, quantities 3, null and 5 give a
            // total of 8.
            this.TotalQuantity = itemBins.Sum(x => x.Quantity) ?? 0;
            this.HasStock = true;

            // Both arrows are set to the closed angle and then each section is toggled. On the
            // first load both flags go from false to true, so both sections open with rotation 0
            // and height -1.
            Rotation_Current = 90;
            Rotation_Other = 90;
            Expand_Other.Execute(null);
            Expand_Current.Execute(null);

            // These flags are set after the expand calls above, so the height calculations in
            // those calls still see the values from before this load.
            CurrentLocationItemBinsHasStock = CurrentLocationItemBins.Any();
            OtherLocationItemBinsHasStock = OtherLocationItemBins.Any();
        }

        #endregion

        #region Props

        private readonly ILocationsServiceClient _locationsServiceClient;
        /// <summary>
        /// Filled by Init and read by GetBins to map location codes to display names.
        /// </summary>
        private IList<LocationDto> _locations;
        private readonly IAppSettings _appSettings;
        public ObservableCollection<GroupedListViewModel<string, BinModel>> OtherLocationItemBins { get; set; }
        public ObservableCollection<GroupedListViewModel<string, BinModel>> CurrentLocationItemBins { get; set; }


        private ICommand _getBinsCommand;
        private int _binsCount;
        private int _totalQuantity;
        private bool _hasStock;
        private ICommand _goToBinCommand;


        private ICommand _expand_Current;
        private bool _isExpended_Current;
        private int _rotation_Current;
        private int _current_Height;

        private ICommand _expand_Other;
        private bool _isExpended_Other;
        private int _rotation_Other;
        private int _other_Height;
        private bool _currentLocationItemBinsHasStock;
        private bool _otherLocationItemBinsHasStock;

        /// <summary>
        /// Height of the other-locations section. It is set to -1 or 0 by the expand and close
        /// helpers.
        /// </summary>
        public int Other_Height
        {
            get
            {
                return _other_Height;
            }

            set
            {
                _other_Height = value;
                RaisePropertyChanged("Other_Height");
            }
        }

        /// <summary>
        /// Height of the current-location section. It is set the same way as Other_Height.
        /// </summary>
        public int Current_Height
        {
            get
            {
                return _current_Height;
            }
            set
            {
                _current_Height = value;
                RaisePropertyChanged("Current_Height");
            }
        }

        /// <summary>
        /// Arrow angle for the current-location header: 0 when open, 90 when closed.
        /// </summary>
        public int Rotation_Current
        {
            get
            {
                return _rotation_Current;
            }

            set
            {
                _rotation_Current = value;
                RaisePropertyChanged("Rotation_Current");
            }
        }

        /// <summary>
        /// Open state of the current-location section. DoExpand_Current toggles it, and the height
        /// helpers read it.
        /// </summary>
        public bool IsExpended_Current
        {
            get
            {
                return _isExpended_Current;
            }

            set
            {
                _isExpended_Current = value;
                RaisePropertyChanged("IsExpended_Current");
            }
        }

        /// <summary>
        /// Arrow angle for the other-locations header: 0 when open, 90 when closed.
        /// </summary>
        public int Rotation_Other
        {
            get
            {
                return _rotation_Other;
            }

            set
            {
                _rotation_Other = value;
                RaisePropertyChanged("Rotation_Other");
            }
        }

        /// <summary>
        /// Open state of the other-locations section. DoExpand_Other toggles it, and the height
        /// helpers read it.
        /// </summary>
        public bool IsExpended_Other
        {
            get
            {
                return _isExpended_Other;
            }

            set
            {
                _isExpended_Other = value;
                RaisePropertyChanged("IsExpended_Other");
            }
        }

        /// <summary>
        /// True when at least one group belongs to the device's location. It is set at the end of
        /// each non-empty GetBins.
        /// </summary>
        public bool CurrentLocationItemBinsHasStock
        {
            get
            {
                return _currentLocationItemBinsHasStock;
            }

            set
            {
                _currentLocationItemBinsHasStock = value;
                RaisePropertyChanged("CurrentLocationItemBinsHasStock");
            }
        }

        /// <summary>
        /// True when at least one group belongs to another location. It is set at the end of each
        /// non-empty GetBins.
        /// </summary>
        public bool OtherLocationItemBinsHasStock
        {
            get
            {
                return _otherLocationItemBinsHasStock;
            }

            set
            {
                _otherLocationItemBinsHasStock = value;
                RaisePropertyChanged("OtherLocationItemBinsHasStock");
            }
        }

        /// <summary>
        /// Starts false in the constructor and becomes true only after GetBins finds at least one
        /// bin.
        /// </summary>
        public bool HasStock
        {
            get => _hasStock;
            set
            {
                _hasStock = value;
                RaisePropertyChanged(nameof(HasStock));
            }
        }

        /// <summary>
        /// Number of bins holding the item, counted across all locations.
        /// </summary>
        public int BinsCount
        {
            get => _binsCount;
            set
            {
                _binsCount = value;
                RaisePropertyChanged(nameof(BinsCount));
            }
        }

        /// <summary>
        /// Sum of the bin quantities across all locations, with nulls counted as 0.
        /// </summary>
        public int TotalQuantity
        {
            get => _totalQuantity;
            set
            {
                _totalQuantity = value;
                RaisePropertyChanged(nameof(TotalQuantity));
            }
        }

        /// <summary>
        /// A new model is built on every read. Each button replaces the detail page with a fresh
        /// process model: the left one opens inventory bin entry and the right one opens
        /// put-to-stock quantity and barcode entry.
        /// </summary>
        public InfoBoxControlModel InfoBoxControlModel => new InfoBoxControlModel
        {
            IconPath = "ic_inlineHelpMessage.png",
            Title = VelnovioMobileResource.ItemInfo_BinTab_InfoBox_Title,
            Description = VelnovioMobileResource.ItemInfo_BinTab_InfoBox_Description,
            ButtonLeftText = VelnovioMobileResource.Inventory_Name,
            ButtonLeftCommand = new VelnovioVoidCommand(x => MasterDetailPageCore.SetDetail(typeof(ItemInventoryEnterBinViewModel), new ItemInventoryProcessModel()),
               this),
            ButtonRightText = VelnovioMobileResource.PutToStock,
            ButtonRightCommand = new VelnovioVoidCommand(x => MasterDetailPageCore.SetDetail(typeof(PutToStockEnterQtyAndBarcodeViewModel), new BasicStockOperationProcessModel()), this)
        };
        #endregion
    }
}
