using System.Linq;
using System.Threading.Tasks;
using FreshMvvm;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Constants;
using Xamarin.Forms;

namespace velnovio.Mobile.Core.Services
{
    /// <summary>
    /// Navigation of one page model's navigation stack beyond what FreshMvvm offers.
    /// </summary>
    public class FresherNavigation : IFresherNavigation
    {
        private readonly FreshBasePageModel _pageModel;

        public FresherNavigation(FreshBasePageModel pageModel)
        {
            _pageModel = pageModel;
        }

        private INavigation Navigation => _pageModel.CurrentPage.Navigation;

        public void NotifySamePageRebound()
        {
            MessagingCenter.Send(_pageModel.CurrentPage, MessageConsts.ViewModel.NewProcessModelOnSamePage);
        }

        /// <summary>
        /// Back to the first page, which starts over when its page model can reset itself.
        /// </summary>
        public async Task PopToRoot(bool animated = true)
        {
            var root = Navigation.NavigationStack.FirstOrDefault();
            await Navigation.PopToRootAsync(animated);
            (root?.GetModel() as IResettableViewModel)?.Reset();
        }

        /// <summary>
        /// A new page of T becomes the root, and every page above it goes.
        /// </summary>
        public Task PopToNewRoot<T>(object data = null, bool animated = true) where T : FreshBasePageModel
        {
            var page = FreshPageModelResolver.ResolvePageModel<T>(data);
            Navigation.InsertPageBefore(page, Navigation.NavigationStack[0]);
            return Navigation.PopToRootAsync(animated);
        }

        /// <summary>
        /// The page of the given page model becomes the root and starts over with the data; a new
        /// process on that same page is announced to its controls. A page model that is no T is
        /// replaced by a new page of T.
        /// </summary>
        public async Task PopToNewRoot<T>(FreshBasePageModel pageModel, object data = null, bool animated = true, bool isNewProcess = false)
            where T : FreshBasePageModel
        {
            var page = pageModel.CurrentPage;
            var navigation = page.Navigation;
            if (!(pageModel is T))
            {
                // A page model of another type gives way to a new page of T, started with the data.
                navigation.InsertPageBefore(FreshPageModelResolver.ResolvePageModel<T>(data), navigation.NavigationStack[0]);
                await navigation.PopToRootAsync(animated);
                return;
            }

            foreach (var below in navigation.NavigationStack.TakeWhile(x => x != page).ToList())
            {
                navigation.RemovePage(below);
            }

            await navigation.PopToRootAsync(animated);
            pageModel.Init(data);
            if (isNewProcess)
            {
                MessagingCenter.Send(page, MessageConsts.ViewModel.NewProcessModelOnSamePage);
            }
        }

        /// <summary>
        /// Back to the last page of T on the stack, which gets the data; a new one when there is none.
        /// </summary>
        public async Task ReturnToPage<T>(object data = null, bool animated = true) where T : FreshBasePageModel
        {
            var page = Navigation.NavigationStack.LastOrDefault(x => x.BindingContext is T);
            if (page == null)
            {
                await _pageModel.CoreMethods.PushPageModel<T>(data, animate: animated);
                return;
            }

            var stack = Navigation.NavigationStack.ToList();
            for (var i = stack.Count - 2; i > stack.IndexOf(page); i--)
            {
                Navigation.RemovePage(stack[i]);
            }

            if (stack.Last() != page)
            {
                await Navigation.PopAsync(animated);
            }

            page.GetModel().ReverseInit(data);
        }
    }
}
