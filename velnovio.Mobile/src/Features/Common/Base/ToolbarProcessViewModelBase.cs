/*
 * Process view model base that owns the page's toolbar items and the shared restart and
 * scan-adding helpers. Toolbar items from the subclass's GetToolbarItems are built once, on the
 * first Init or ReverseInit, and merged with any extras registered earlier through
 * AddAdditionalToolbarItem. Later calls only refresh each command's can-execute state.
 * RestartProcess and HandleAddScannedItem act only when the process model derives from
 * ScannedItemsModelBase.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.Base
{
    public abstract class ToolbarProcessViewModelBase<TModel> : ProcessViewModelBase<TModel>
        where TModel : class
    {
        /// <summary>
        /// Holds extras added before init, then the merged list published as ToolbarItems.
        /// </summary>
        private ObservableCollection<ToolbarItem> _toolbarItems;
        private bool _toolbarInitialized;

        protected ToolbarProcessViewModelBase(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            HandleToolbar();
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            HandleToolbar();
        }

        private void HandleToolbar()
        {
            if (!_toolbarInitialized)
            {
                _toolbarInitialized = true;
                var items = GetToolbarItems();
                // Extras are appended only if no item with the same text, command and order is
                // already there. If GetToolbarItems returns null, the extras are dropped and
                // ToolbarItems becomes null.
                if (_toolbarItems != null && items != null)
                {
                    foreach (var extra in _toolbarItems)
                    {
                        if (!items.Any(x => x.Text == extra.Text && x.Command == extra.Command && x.Order == extra.Order))
                        {
                            items.Add(extra);
                        }
                    }
                }
                _toolbarItems = items;
                ToolbarItems = _toolbarItems;
            }
            else
            {
                // Later visits only ask each command implementing IVelnovioCommand to recompute
                // whether it can run, for example after returning from a child page through
                // ReverseInit.
                foreach (var toolbarItem in ToolbarItems)
                {
                    (toolbarItem.Command as IVelnovioCommand)?.ChangeCanExecute();
                }
            }
        }

        public void AddAdditionalToolbarItem(ToolbarItem toolbarItem)
        {
            // May run before Init, so the collection is created here; its items are merged into
            // the result of GetToolbarItems later.
            if (_toolbarItems == null)
            {
                _toolbarItems = new ObservableCollection<ToolbarItem>();
            }

            // Items without text or command are ignored, though the empty collection is still
            // created.
            if (toolbarItem == null || string.IsNullOrEmpty(toolbarItem.Text) || toolbarItem.Command == null)
            {
                return;
            }

            if (!_toolbarItems.Any(x => x.Text == toolbarItem.Text && x.Command == toolbarItem.Command && x.Order == toolbarItem.Order))
            {
                _toolbarItems.Add(toolbarItem);
                // After init, this adds straight to the list already published as ToolbarItems.
                ToolbarItems = _toolbarItems;
            }
        }

        protected abstract ObservableCollection<ToolbarItem> GetToolbarItems();

        public virtual async Task RestartProcess()
        {
            if (ProcessModel is ScannedItemsModelBase scannedItemsModelBase)
            {
                // Nothing is cleared and no navigation happens if the user declines.
                var result = await PromptToContinue(scannedItemsModelBase);

                if (result)
                {
                    scannedItemsModelBase.ScannedItems.Clear();

                    //Return back to start
                    await Core.Navigation.PopToRoot(true);
                }
            }
        }

        /// <summary>
        /// The parameter shadows the ProcessModel property, so callers choose which model is
        /// mapped.
        /// </summary>
        protected ScannedItemModel GetScannedItemModel(TModel ProcessModel)
        {
            var mapper = ServiceLocator.Instance.Resolve<IMapper>();
            return mapper.Map<ScannedItemModel>(ProcessModel);
        }

        protected void HandleAddScannedItem(bool serialNumberRequired = false)
        {
            var scannedItem = GetScannedItemModel(ProcessModel);

            // A serial-numbered item is always recorded as a single unit, whatever quantity the
            // model held.
            if (serialNumberRequired)
                scannedItem.Quantity = 1;

            if (ProcessModel is ScannedItemsModelBase scannedItemsModelBase)
            {
                scannedItemsModelBase.AddScannedItem(scannedItem);
            }
        }

        /// <summary>
        /// Prompts the user to continue. If there are no scanned items, this method will return true. Otherwise, it will prompt the user.
        /// </summary>
        public async Task<bool> PromptToContinue(ScannedItemsModelBase scannedItemsModelBase)
        {
            var result = true;

            if (scannedItemsModelBase.ScannedItemsTotal > 0)
            {
                // Yes means restart and discard the scanned items.
                result = await Core.Alerts.YesNo(VelnovioMobileResource.General_RestartProgram, VelnovioMobileResource.General_ItemsInScannedItemsList_Alert);
            }

            return result;
        }

    }
}
