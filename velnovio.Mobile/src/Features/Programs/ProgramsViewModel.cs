/*
 * Builds the menu of warehouse programs a user may open, and navigates to the one that is chosen.
 * Each time the view appears, the full set of program entries is assembled. The pick-to-box entry
 * is added only when a settings value enables it. Entries the current user lacks permission for
 * are dropped, and the rest are sorted and published as a new collection. Picking an entry swaps
 * the detail page of the master-detail container to that entry's view model, with its starting
 * process model. After the list is built, a one-time snackbar may warn that the password expires
 * soon, when a flag passed to Init allows it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.BinInfo;
using velnovio.Mobile.Features.BinInventory;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Features.Delivery;
using velnovio.Mobile.Features.ItemInfo;
using velnovio.Mobile.Features.ItemInventory;
using velnovio.Mobile.Features.PickToBox;
using velnovio.Mobile.Features.Picklist;
using velnovio.Mobile.Features.PutToStock;
using velnovio.Mobile.Features.Relocate;
using velnovio.Mobile.Features.Replenishment;
using velnovio.Mobile.Features.Return;
using velnovio.Mobile.Features.ScanIn;
using velnovio.Mobile.Features.TakeFromStock;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models;
using velnovio.MobileShared.Resources;
using FreshMvvm;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.FeatureFlag;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Forms;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Constants;

namespace velnovio.Mobile.Features.Programs
{
    public class ProgramsViewModel : VelnovioMobileViewModelBase
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IVelnovioSettingsService _velnovioSettingsService;
        private readonly IFeatureFlagService _featureFlagService;
        /// <summary>
        /// Read lazily; Value is first needed when the list is built, for the relocate entry's
        /// start page and its source bin.
        /// </summary>
        private readonly Lazy<IAppSettings> _appSettings;
        /// <summary>
        /// Set by Init and cleared once the expiration snackbar is shown, so the warning appears at
        /// most once until Init sets it again.
        /// </summary>
        private bool ShowPasswordExpirationNag;

        public ProgramsViewModel(ICoreMobileServicesFactory coreFactory, IAuthenticationService authenticationService, IVelnovioSettingsService velnovioSettingsService, IFeatureFlagService featureFlagService, Lazy<IAppSettings> appSettings) : base(coreFactory)
        {
            _authenticationService = authenticationService;
            _velnovioSettingsService = velnovioSettingsService;
            _featureFlagService = featureFlagService;
            _appSettings = appSettings;
            // Starts empty so bindings see a non-null collection before the first appearance fills
            // it.
            ProgramsList = new ObservableCollection<ProgramModel>();
        }

        /// <summary>
        /// Runs on every appearance, so the list reflects the current permissions and pick-to-box
        /// setting each time; the password check starts only after the list build has finished.
        /// </summary>
        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            await CreateDefaultModel();
            await NagForPasswordExpiration();
        }

        public override void Init(object initData)
        {
            if (initData != null)
            {
                // initData must expose a ShowNag member convertible to bool; it is bound at
                // runtime, so a missing member throws here rather than at compile time.
                ShowPasswordExpirationNag = ((dynamic)initData).ShowNag;
            }
            else
            {
                // No init data means no password warning.
                ShowPasswordExpirationNag = false;
            }
        }

        #region Public Properties

        /// <summary>
        /// Replaced wholesale by CreateDefaultModel rather than edited in place, which is why that
        /// method raises the change notification itself.
        /// </summary>
        public ObservableCollection<ProgramModel> ProgramsList { get; set; }
        /// <summary>
        /// Acts as a selection sink: setting it navigates, and the getter always returns null, so a
        /// binding reading it back sees nothing selected.
        /// </summary>
        public ProgramModel SelectedProgram
        {
            get { return null; }
            set
            {
                // Null assignments, such as a binding clearing its selection, are ignored.
                if(value != null)
                    Push(value);
            }
        }

        #endregion

        private void Push(ProgramModel selection)
        {
            // Navigation needs the master-detail container as the main page; before that is set, a
            // selection throws instead of navigating.
            if (!(Xamarin.Forms.Application.Current.MainPage is FreshMasterDetailNavigationContainer))
                throw new Exception("MainPage was not set yet!");

            // The entry's InitialPageModel is passed along as the starting model; it is null for
            // entries that set none (picklist, scan-in, item info, replenishment, pick-to-box).
            MasterDetailPageCore.SetDetail(selection.TargetType, selection.InitialPageModel, false);
        }

        #region Private


        private async Task CreateDefaultModel()
        {
            // SortOrder, not position in this list, decides display order. Item info has no
            // RequiredPermission, so every user sees it. Both delivery entries open the same view
            // model and differ only by the DeliveryType in their process model.
            var programList = new List<ProgramModel>
            {
                new ProgramModel
                {
                    Name = VelnovioMobileResource.PutToStock,
                    IconSource = "ic_puttostock.png",
                    TargetType = typeof(PutToStockEnterQtyAndBarcodeViewModel),
                    RequiredPermission = "PP4",
                    SortOrder = (int)ProgramsListOrderEnum.PutToStock,
                    InitialPageModel = new BasicStockOperationProcessModel()
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.TakeFromStock,
                    IconSource = "ic_takefromstock.png",
                    TargetType = typeof(TakeFromStockEnterQtyAndBarcodeViewModel),
                    RequiredPermission = "PP9",
                    SortOrder = (int)ProgramsListOrderEnum.TakeFromStock,
                    InitialPageModel = new BasicStockOperationProcessModel()
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.Relocate_Name,
                    IconSource = "ic_relocate.png",
                    TargetType = GetRelocateStartPage(),
                    RequiredPermission = "PP5",
                    SortOrder = (int)ProgramsListOrderEnum.Relocate,
                    InitialPageModel = new RelocateProcessModel(_appSettings.Value.RelocateSourceBin)
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.Inventory_Name,
                    IconSource = "ic_inventory.png",
                    TargetType = typeof(ItemInventoryEnterBinViewModel),
                    RequiredPermission = "PP2",
                    SortOrder = (int)ProgramsListOrderEnum.Inventory,
                    InitialPageModel = new ItemInventoryProcessModel()
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.BinInventory_Name,
                    IconSource = "ic_bininventory.png",
                    TargetType = typeof(BinInventoryEnterBinViewModel),
                    RequiredPermission = "PP12",
                    SortOrder = (int)ProgramsListOrderEnum.BinInventory,
                    InitialPageModel = new BinInventoryProcessModel()
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.Delivery_Name,
                    IconSource = "ic_delivery.png",
                    TargetType = typeof(DeliveryEnterDeliveryDocumentViewModel),
                    RequiredPermission = "PP11",
                    InitialPageModel = new DeliveryProcessModel(DeliveryType.NormalDeliveryProcess),
                    SortOrder = (int)ProgramsListOrderEnum.Delivery
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.OnDemandDelivery_Name,
                    IconSource = "ic_onDemand.png",
                    TargetType = typeof(DeliveryEnterDeliveryDocumentViewModel),
                    RequiredPermission = "PP11",
                    InitialPageModel = new DeliveryProcessModel(DeliveryType.OnDemandDelivery),
                    SortOrder = (int)ProgramsListOrderEnum.OnDemandDelivery
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.Picklist,
                    IconSource = "ic_picklist.png",
                    TargetType = typeof(PicklistScanPicklistViewModel),
                    RequiredPermission = "PP3",
                    SortOrder = (int)ProgramsListOrderEnum.Picklist
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.ScanIn_Name,
                    IconSource = "ic_scanin.png",
                    TargetType = typeof(ScanInScanPicklistViewModel),
                    RequiredPermission = "PP6",
                    SortOrder = (int)ProgramsListOrderEnum.ScanIn
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.ItemInfo_Name,
                    IconSource = "ic_iteminfo.png",
                    TargetType =  typeof(ItemInfoScanBarcodeViewModel),
                    SortOrder = (int)ProgramsListOrderEnum.ItemInfo
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.BinInfo_Title,
                    IconSource = "ic_bininfo.png",
                    TargetType = typeof(BinInfoEnterBinViewModel),
                    RequiredPermission = "PP1",
                    SortOrder = (int)ProgramsListOrderEnum.BinInfo,
                    InitialPageModel = new BinInfoProcessModel()
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.Returns_Name,
                    IconSource = "ic_returns.png",
                    TargetType = typeof(ReturnEnterInvoiceViewModel),
                    RequiredPermission = "PP15",
                    SortOrder = (int)ProgramsListOrderEnum.Returns,
                    InitialPageModel = new ReturnProcessModel()
                },
                new ProgramModel
                {
                    Name = VelnovioMobileResource.Replenishment_Program_Name,
                    IconSource = "ic_replenishment.png",
                    TargetType = typeof(ReplenishmentProgramViewModel),
                    RequiredPermission = "PP16",
                    SortOrder = (int)ProgramsListOrderEnum.Replenishment,
                }
            };

            // Added before filtering so the optional entry goes through the same permission check
            // and sort as the rest.
            if (await _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.PickToBoxFeatureEnabled))
            {
                programList.Add(new ProgramModel
                {
                    Name = VelnovioMobileResource.PickToBox_Title,
                    IconSource = "ic_picktobox.png",
                    TargetType = typeof(PickToBoxScanPicklistViewModel),
                    RequiredPermission = "PP14",
                    SortOrder = (int)ProgramsListOrderEnum.PickToBox
                });
            }

            // Example: a signed-in user whose only permission is PP3 ends up with two entries,
            // item info and picklist, ordered by their SortOrder values.
            ProgramsList = new ObservableCollection<ProgramModel>(programList.Where(x => CanView(x, _authenticationService))
                .OrderBy(x => x.SortOrder)
                .ToList());
            // A new collection instance was assigned, so the view must be told the property
            // changed; without this the binding keeps showing the old list.
            RaisePropertyChanged("ProgramsList");
        }

        private bool CanView(ProgramModel programModel, IAuthenticationService authenticationService)
        {
            // Entries without a permission are visible to anyone, even when signed out; otherwise
            // the user must be authenticated, and the short-circuit keeps User from being read
            // when they are not.
            return string.IsNullOrEmpty(programModel.RequiredPermission) ||
                   (authenticationService.IsAuthenticated &&
                    authenticationService.User.HasPermission(programModel.RequiredPermission));
        }

        private Type GetRelocateStartPage()
        {
            // With no configured source bin the flow starts by asking for a bin; with one, it goes
            // straight to quantity and item or bin, and CreateDefaultModel hands that same bin to
            // RelocateProcessModel.
            return string.IsNullOrEmpty(_appSettings.Value.RelocateSourceBin)
                ? typeof(RelocateEnterBinViewModel)
                : typeof(RelocateEnterQuantityAndItemOrBinViewModel);
        }

        /// <summary>
        /// Does nothing unless the flag is set and the user has an expiry date within the warning
        /// window.
        /// </summary>
        private async Task NagForPasswordExpiration()
        {
            if (!ShowPasswordExpirationNag)
            {
                return;
            }

            // A null PasswordExpiresOn leaves daysLeft null. Days truncates toward zero: expiry in
            // 3 days 20 hours gives 3, and expiry 1.5 days ago gives -1, so already expired
            // passwords also reach the warning.
            var daysLeft = (_authenticationService.User.PasswordExpiresOn - DateTime.Now)?.Days;

            if (!daysLeft.HasValue)
            {
                return;
            }

            // A value equal to DaysBeforePasswordChangeDialog still warns; only a strictly greater
            // count returns early, leaving the flag set so a later appearance checks again.
            if (daysLeft.Value > VelnovioConfig.DaysBeforePasswordChangeDialog)
            {
                //because it's date time dependent, this doesn't have flow through from the auth service, so we'll have to manually check, ack, and clear the flag
                return;
            }

            // Cleared before showing, so later appearances of this view do not repeat the warning.
            ShowPasswordExpirationNag = false;

            // daysLeft is still a nullable int here, but it is known to hold a value, so its
            // number is what gets formatted.
            var message = string.Format(VelnovioMobileResource.PwdExpiredNotification_Desc, daysLeft);

            Core.Snackbar.Show(message);

        }

        #endregion
    }
}
