/*
 * Shows one item from a bin and lets the user step through the bin's items, either by swipe
 * gesture or by the navigation control's next and previous buttons. Init reads the current item
 * and the bin's item list from the process model. It then builds an ItemInfoSwiper to track the
 * position and a navigation control whose page count is the number of items in the bin. Every
 * swipe or button press goes through Swiped, which asks the swiper for the neighbouring item,
 * shows it and updates the page number. Init must run before any command fires, since the swiper
 * and the navigation model are only created there.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using MR.Gestures;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Item;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Item;

namespace velnovio.Mobile.Features.BinInfo {
    public class BinInfoItemDetailViewModel : ProcessViewModelBase<BinInfoProcessModel> {
        private readonly IItemService _itemService;
        private ICommand _swipedCommand;
        private ItemInfoModel _currentItemInfo;
        private ItemInfoSwiper _swipe;
        private NavigationControlViewModel _navigationViewModel;

        public BinInfoItemDetailViewModel(
            ICoreMobileServicesFactory coreFactory,
            IItemService itemService) : base(coreFactory) {
            _itemService = itemService;

            // The command exists from construction, but it depends on the swiper that Init
            // creates.
            SwipedCommand = new VelnovioTaskCommand(Swiped, this);
        }

        public override void Init(object initData) {
            base.Init(initData);

            CurrentItemInfo = ProcessModel.ItemInfo;
            _swipe = new ItemInfoSwiper(CurrentItemInfo, ProcessModel.ItemsInBin, _itemService);
            // Next passes Direction.Left and Previous passes Direction.Right, so each button takes
            // the same path as the matching swipe gesture.
            _navigationViewModel = new NavigationControlViewModel() {
                NextCommand = new VelnovioTaskCommand(
                    x => Swiped(Direction.Left),
                    this),
                PreviousCommand = new VelnovioTaskCommand(
                    x => Swiped(Direction.Right),
                    this),
                PageCount = ProcessModel.ItemsInBin.Count,
                PageCurrent = GetCurrentPageFromSwiper(),
            };
        }

        protected override Task<MobileShared.Core.ValidationResult> OnContinueValidate() {
            throw new NotImplementedException("Does not get called.");
        }

        public override Task OnContinue() {
            throw new NotImplementedException("Does not get called.");
        }

        /// <summary>
        /// Gets or sets the swipe command.
        /// </summary>
        public ICommand SwipedCommand {
            get { return _swipedCommand; }
            private set { _swipedCommand = value; RaisePropertyChanged(nameof(SwipedCommand)); }
        }

        public NavigationControlViewModel NavigationViewModel {
            get { return _navigationViewModel; }
            set { _navigationViewModel = value; RaisePropertyChanged(nameof(NavigationViewModel)); }
        }

        /// <summary>
        /// The current info the user is viewing
        /// </summary>
        public ItemInfoModel CurrentItemInfo {
            get { return _currentItemInfo; }
            set { _currentItemInfo = value; RaisePropertyChanged(nameof(CurrentItemInfo)); }
        }

        private async Task Swiped(object args) {
            CurrentItemInfo = await _swipe.Swipe(GetDirection(args));
            // The page is read only after the await, once the swiper has moved its index.
            _navigationViewModel.PageCurrent = GetCurrentPageFromSwiper();
        }

        private int GetCurrentPageFromSwiper() {
            // CurrentIndex counts from zero and pages count from one, so index 0 shows as page 1.
            return _swipe.CurrentIndex + 1;
        }

        private Direction GetDirection(object args) {
            Direction direction;

            // Swipe gestures pass SwipeEventArgs, while the navigation buttons pass a bare
            // Direction. Any other type, including null, throws.
            if (args is SwipeEventArgs swipeArgs) {
                direction = swipeArgs.Direction;
            } else if (args is Direction nativeDirection) {
                direction = nativeDirection;
            } else {
                throw new Exception($"Unsupported args of type {args?.GetType()}");
            }

            return direction;
        }
    }
}
