/*
 * Base page model shared by the picklist process screens. Each subclass supplies the picklist id,
 * bin group, page and filter options. When the process model is refreshed, the picklist detail is
 * fetched again with those values and the model is rebuilt. The user then goes back to the scan
 * page, or to a new root picklist page if no detail comes back. Init also rebuilds the toolbar,
 * adding a history entry when the subclass allows it.
 */
using FreshMvvm;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public abstract class PicklistProcessViewModelBase<TModel, TPicklistViewModel, TScanBarcodeViewModel> : ProcessViewModelBase<TModel> where TModel : class
        where TPicklistViewModel : FreshBasePageModel
        where TScanBarcodeViewModel : FreshBasePageModel
    {
        protected readonly Lazy<IPicklistServiceClient> _picklistServiceClient;
        private IVelnovioCommand _showScanInHistoryCommand;

        public abstract IPicklistProcessModel PicklistProcessModel { get; }
        public abstract int PicklistId { get; }
        public abstract string PicklistBinGroup { get; }
        public abstract bool IsOneScanShipping { get; }
        public abstract int PageCurrent { get; }
        public abstract bool ExcludeSplitPicklists { get; }

        protected bool ShowScanInHistoryMenuItem { get; set; }

        /// <summary>
        /// Created on first use and then cached. Its can-execute delegate always returns true, and
        /// it pushes the scan history page with the current process model.
        /// </summary>
        private IVelnovioCommand ShowScanInHistoryCommand =>
            _showScanInHistoryCommand ??= new VelnovioTaskCommand(arg => CoreMethods.PushPageModel<ScanInHistoryViewModel>(ProcessModel), arg => true, this, null, null);

        protected PicklistProcessViewModelBase(ICoreMobileServicesFactory coreFactory, Lazy<IPicklistServiceClient> picklistServiceClient)
            : base(coreFactory)
        {
            _picklistServiceClient = picklistServiceClient;
        }

        public override async Task RefreshProcessModelAndReturnToPage()
        {
            // PageCurrent is 1-based while the model index is 0-based, so page 3 becomes index 2.
            var currentPageIndex = PageCurrent - 1;
            var picklistDetail = await _picklistServiceClient.Value.GetPicklistDetail(PicklistId, ExcludeSplitPicklists, PicklistGroupItemsOptionsEnum.None, PicklistBinGroup);
            // When no detail comes back, the process restarts at the picklist page as a new
            // navigation root instead of rebuilding the model.
            if (picklistDetail == null)
            {
                await Core.Navigation.PopToNewRoot<TPicklistViewModel>(PicklistProcessModel);
                return;
            }

            ((IPicklistProcessModel)ProcessModel).InitializeModel(PicklistId, IsOneScanShipping, picklistDetail, ExcludeSplitPicklists, PicklistBinGroup, currentPageIndex);
            // The line above casts ProcessModel, so TModel must implement IPicklistProcessModel or
            // it throws. It leaves the box-full flag and transport bin at their defaults before
            // the scan page is shown again with the rebuilt model.
            await Core.Navigation.ReturnToPage<TScanBarcodeViewModel>(ProcessModel);

        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // ShowScanInHistoryMenuItem is read here, so a subclass must set it before this point
            // for the history item to appear.
            HandleToolbarItems();
        }

        protected void HandleToolbarItems()
        {
            // A new collection replaces the old one on every call, so calling this again never
            // duplicates the history item.
            ToolbarItems = new ObservableCollection<ToolbarItem> { };

            if (ShowScanInHistoryMenuItem)
            {
                var historyMenuItem = new ToolbarItem { Text = VelnovioMobileResource.General_History, Order = ToolbarItemOrder.Secondary };
                historyMenuItem.Command = ShowScanInHistoryCommand;
                ToolbarItems.Add(historyMenuItem);
            }
        }
    }
}
