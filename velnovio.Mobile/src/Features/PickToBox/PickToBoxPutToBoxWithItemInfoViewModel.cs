/*
 * Drives the step where a picked item goes into its box. The user enters or scans a box number,
 * and continuing checks it against the current item's box (when the user holds the "BCN"
 * permission) and then moves to the next picklist item. When the picklist allows it, a secondary
 * toolbar command reports the box as physically full to the boxes service, either at once or, for
 * the last item, as part of continuing. The permission is read once from the signed-in user and
 * cached. It decides which fields are shown, whether Continue needs input, and whether the entered
 * box number is passed on after navigation.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Box;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Picklist;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.PickToBox
{
    public class PickToBoxPutToBoxWithItemInfoViewModel : ToolbarProcessViewModelBase<PicklistProcessModel>
    {
        private string _BoxNumber;
        private readonly Lazy<IAuthenticationService> _authenticationService;
        private readonly Lazy<IAppSettings> _appSettings;
        private readonly IBoxesServiceClient _boxesServiceClient;
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;

        /// <summary>
        /// Null until BoxConfirmationNeededPermission is first read; afterwards it holds the cached
        /// result, so the user's permissions are queried only once.
        /// </summary>
        private bool? _boxConfirmationNeededPermission;

        public BoxModel Box => ProcessModel.Picklist.CurrentItem.Box;
        public string NextBinName => ProcessModel.Picklist.NextBin?.Name;
        /// <summary>
        /// Shows 0 on the last item; otherwise it shows the picklist's ItemCount unchanged.
        /// </summary>
        public int ItemsLeftOnPicklist => ProcessModel.Picklist.IsLastItem ? 0 : ProcessModel.Picklist.ItemCount;

        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;

        public PickToBoxPutToBoxWithItemInfoViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IAuthenticationService> authenticationService, Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<IAppSettings> appSettings,IBoxesServiceClient boxesServiceClient, Lazy<ICustomerOrderServiceClient> customerOrderServiceClient) : base(coreFactory)
        {
            _authenticationService = authenticationService;
            _appSettings = appSettings;
            _boxesServiceClient = boxesServiceClient;
            _velnovioSettingsService = velnovioSettingsService;
            _customerOrderServiceClient = customerOrderServiceClient;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Runs after base initialisation, so the Box, NextBinName and ItemsLeftOnPicklist
            // properties reflect the item the picklist moves to here.
            ProcessModel.Picklist.SetNextItem();
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // When full-marking is enabled, the current item's box is stored as the picklist's
            // current box before any validation result is returned.
            if (ProcessModel.Picklist.IsBoxPhysicallyFullEnabled)
            {
                ProcessModel.Picklist.CurrentBox = Box;
            }

            if (!BoxConfirmationNeededPermission)
            {
                if (ProcessModel.Picklist.Items.All(x => x.Deleted))
                {
                    return null;
                }
            }

            // A null result means no error. Only with the permission is the entered BoxNumber
            // compared with the expected Box.BoxNumber.
            return !BoxConfirmationNeededPermission
                ? null
                : ValidationHelper.ValidateBoxConfirmation(BoxConfirmationNeededPermission, Box.BoxNumber, BoxNumber);
        }

        public override bool CanContinue(object param)
        {
            // Without the permission and with unscanned items left, Continue stays disabled until
            // BoxNumber is non-empty; the BoxNumber setter re-runs this check on each change.
            return BoxConfirmationNeededPermission || ProcessModel.Picklist.AllItemsScanned ||
                   !string.IsNullOrEmpty(BoxNumber);
        }

        public override async Task OnContinue()
        {
            // The last item's box is reported full here, before navigating. SendBoxPhysicallyFull
            // skips the report for the last item, so the report is sent once.
            if (ProcessModel.Picklist.IsLastItem)
                await SetBoxPhysicallyFull();

            var picklistNavigation = new PicklistNavigation(Core, ProcessModel.Picklist);
            // RemovePagesFromNavigation is passed as a callback that GoToNextItem can invoke.
            await picklistNavigation.GoToNextItem(false, true, true, RemovePagesFromNavigation);
        }

        private void RemovePagesFromNavigation()
        {
            CoreMethods.RemoveFromNavigation<PickToBoxQuantityWithItemInfoViewModel>(false);
            CoreMethods.RemoveFromNavigation<PickToBoxSerialNumberWithItemInfoViewModel>(false);
            CoreMethods.RemoveFromNavigation<PickToBoxPutToBoxWithItemInfoViewModel>(false);

            // Without the permission, and with at least one item not deleted, the entered box
            // number is handed to the picklist as the scan for the next item.
            if (!ProcessModel.Picklist.Items.All(x => x.Deleted) && !BoxConfirmationNeededPermission)
            {
                ProcessModel.Picklist.TriggerNextItemScanned(this, BoxNumber);
            }
        }

        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            // No toolbar entries appear unless full-marking is enabled for this picklist.
            if (!ProcessModel.Picklist.IsBoxPhysicallyFullEnabled)
            {
                return new ObservableCollection<ToolbarItem>();
            }

            var toolbarItems = new ObservableCollection<ToolbarItem>
            {
                new()
                {
                    Text = VelnovioMobileResource.PickToBox_BoxPhysicallyFull,
                    Order = ToolbarItemOrder.Secondary,
                    Command = SendBoxPhysicallyFullCommand
                }
            };

            return toolbarItems;
        }

        private async Task SetBoxPhysicallyFull()
        {
            if (!ProcessModel.Picklist.IsBoxPhysicallyFullEnabled)
            {
                return;
            }

            var boxDto = new BoxPhysicallyFullDto
            {
                BoxKey = Box.BoxKey,
                BoxNr = Box.BoxNumber,
                LocationId = _appSettings.Value.LocationCode,
                BinName = ProcessModel.Picklist.CurrentItem.Bin.Name,
                BinSortNum = ProcessModel.Picklist.CurrentItem.Bin.SortNumber,
                Username = _authenticationService.Value.User.Username
            };

            // On a false response, an error snackbar is shown and the method stops, so there is no
            // success message and no delay.
            if (!await _boxesServiceClient.SetBoxPhysicallyFull(boxDto))
            {
                Core.Snackbar.Show(VelnovioMobileResource.PickToBox_Snackbar_Error);
                return;
            }

            Core.Snackbar.Show(VelnovioMobileResource.PickToBox_Snackbar_Success);

            if (ProcessModel.Picklist.IsLastItem)
            {
                // On the last item there is a half-second pause after the success snackbar, before
                // OnContinue goes on to navigation.
                await Task.Delay(500);
            }
        }

        public string BoxNumber
        {
            get => _BoxNumber;
            set
            {
                _BoxNumber = value;
                RaisePropertyChanged(nameof(BoxNumber));
                // Changing the number re-evaluates CanContinue.
                ChangeContinueCanExecute();
            }
        }

        public bool BoxConfirmationNeededPermission
        {
            get
            {
                if (!_boxConfirmationNeededPermission.HasValue)
                {
                    _boxConfirmationNeededPermission = _authenticationService.Value.User.HasPermission("BCN");
                    return _boxConfirmationNeededPermission.Value;
                } 
                
                return _boxConfirmationNeededPermission.Value;
            }
        }

        /// <summary>
        /// True whenever the permission is held. Without it, the value is true only while unscanned
        /// items remain; for example, no permission and AllItemsScanned true gives false.
        /// </summary>
        public bool IsInputFieldVisible =>
            !BoxConfirmationNeededPermission && !ProcessModel.Picklist.AllItemsScanned ||
            BoxConfirmationNeededPermission;

        public bool IsItemInfoVisible => !BoxConfirmationNeededPermission && !ProcessModel.Picklist.AllItemsScanned;

        private ICommand _sendBoxPhysicallyFull;

        protected ICommand SendBoxPhysicallyFullCommand =>
            _sendBoxPhysicallyFull ??= new VelnovioVoidCommand(async (arg) => await SendBoxPhysicallyFull());

        private async Task SendBoxPhysicallyFull()
        {
            // Sets the expected box number as the input, so that the box confirmation in
            // OnContinueValidate matches if continuing follows.
            BoxNumber = Box.BoxNumber.ToString();
            
            // For the last item, the report is left to OnContinue, which sends it before
            // navigating.
            if (!ProcessModel.Picklist.IsLastItem)
            {
                await SetBoxPhysicallyFull();
            }

            // With the permission, the flow continues at once. Without it, the user still has to
            // press Continue.
            if (BoxConfirmationNeededPermission)
            {
                await OnContinue();
            }

            // Clearing the input also re-evaluates CanContinue through the setter.
            BoxNumber = string.Empty;
        }
    }
}
