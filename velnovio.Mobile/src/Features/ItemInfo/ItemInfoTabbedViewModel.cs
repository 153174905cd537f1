/*
 * Backs the item-info tabbed screen. On Init it resolves the general and used-bins tab view models
 * with the shared process model, titles their pages, and adds them to this view model's tabbed
 * page. It has no Continue step of its own, and both continue hooks throw NotImplementedException.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.ItemInfo
{
    public class ItemInfoTabbedViewModel : ProcessViewModelBase<ItemInfoProcessModel>
    {
        public ItemInfoTabbedViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The cast requires the bound page to be a TabbedPage; any other page type throws
            // InvalidCastException here.
            var currentPage = (TabbedPage)CurrentPage;

            // Both tabs get the same ProcessModel instance, so they read the ItemInfo stored
            // during barcode validation.
            var generalTabPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<ItemInfoGeneralTabViewModel>(ProcessModel);
            var usedBinsTabPage = FreshMvvm.FreshPageModelResolver.ResolvePageModel<ItemInfoUsedBinsTabViewModel>(ProcessModel);

            generalTabPage.Title = VelnovioMobileResource.ItemInfo_Tabs_General;
            usedBinsTabPage.Title = VelnovioMobileResource.ItemInfo_Tabs_UsedBins;

            // Add pages
            currentPage.Children.Add(generalTabPage);
            // Insertion order sets tab order: general first, used bins second.
            currentPage.Children.Add(usedBinsTabPage);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            throw new System.NotImplementedException($"{nameof(ItemInfoTabbedViewModel)} does not implement OnContinueValidate event.");
        }

        public override Task OnContinue()
        {
            throw new System.NotImplementedException($"{nameof(ItemInfoTabbedViewModel)} does not implement OnContinue event.");
        }
    }
}
