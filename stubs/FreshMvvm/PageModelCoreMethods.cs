// Stand-in for FreshMvvm's PageModelCoreMethods: navigation between page models on plain Xamarin.Forms pages.
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    /// <summary>
    /// Finds its navigation by walking up from the current page to the nearest NavigationPage
    /// (GetNavigationPage), then through the pushing page model and the main page, unlike
    /// FreshMvvm, which uses an IFreshNavigationService registered in FreshIOC; each pushed page
    /// gets this page model as its PreviousPageModel.
    /// </summary>
    public class PageModelCoreMethods : IPageModelCoreMethods
    {
        private readonly Page _currentPage;
        private readonly FreshBasePageModel _currentPageModel;

        public PageModelCoreMethods(Page currentPage, FreshBasePageModel pageModel)
        {
            _currentPage = currentPage;
            _currentPageModel = pageModel;
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return _currentPage.DisplayAlert(title, message, cancel);
        }

        public async Task PushPageModel<T>(object data = null, bool modal = false, bool animate = true,
            bool addToNavigation = true, bool addToNavStack = true, bool allowMultiplePages = true)
            where T : FreshBasePageModel
        {
            if (modal)
            {
                Page modalPage = FreshPageModelResolver.ResolvePageModel(typeof(T), data, _currentPageModel);
                await _currentPage.Navigation.PushModalAsync(modalPage, animate);
                return;
            }

            NavigationPage navigationPage = GetNavigationPage();
            Page leaving = navigationPage.CurrentPage;
            Page page = FreshPageModelResolver.ResolvePageModel(typeof(T), data, _currentPageModel);
            await navigationPage.PushAsync(page, animate);

            if (!addToNavStack && leaving != null)
            {
                navigationPage.Navigation.RemovePage(leaving);
            }
        }

        public Task PushPageModel<T>(bool animate) where T : FreshBasePageModel
        {
            return PushPageModel<T>(null, false, animate);
        }

        public Task PopPageModel(bool modal = false, bool animate = true)
        {
            return PopPageModel(null, modal, animate);
        }

        public async Task PopPageModel(object data, bool modal = false, bool animate = true)
        {
            FreshBasePageModel returnTo;

            if (modal)
            {
                await _currentPage.Navigation.PopModalAsync(animate);
                returnTo = _currentPageModel.PreviousPageModel;
            }
            else
            {
                // The page shown after the pop gets the data; pages taken out of the stack since
                // the push are skipped that way.
                NavigationPage navigationPage = GetNavigationPage();
                await navigationPage.PopAsync(animate);
                returnTo = navigationPage.CurrentPage?.GetModel() ?? _currentPageModel.PreviousPageModel;
            }

            returnTo?.ReverseInit(data);
        }

        public void RemoveFromNavigation<T>(bool removeAll = false, bool animated = true) where T : FreshBasePageModel
        {
            NavigationPage navigationPage = GetNavigationPage();
            INavigation navigation = navigationPage.Navigation;

            var pages = navigation.NavigationStack.Where(p => p.BindingContext is T).Reverse().ToList();
            foreach (Page page in removeAll ? pages : pages.Take(1))
            {
                if (page == navigation.NavigationStack[0] && page == navigationPage.CurrentPage)
                {
                    continue;
                }

                if (page == navigationPage.CurrentPage)
                {
                    navigationPage.PopAsync(animated);
                }
                else
                {
                    navigation.RemovePage(page);
                }
            }
        }

        /// <summary>
        /// The navigation page that holds the current page. A modal page, or one already taken off
        /// its stack, uses the navigation of the page model that pushed it, and in the end the
        /// main page's.
        /// </summary>
        internal NavigationPage GetNavigationPage()
        {
            for (Element element = _currentPage; element != null; element = element.Parent)
            {
                if (element is NavigationPage navigationPage)
                {
                    return navigationPage;
                }
            }

            if (_currentPageModel.PreviousPageModel?.CoreMethods is PageModelCoreMethods previous)
            {
                return previous.GetNavigationPage();
            }

            Page mainPage = Application.Current?.MainPage;
            return (mainPage as FlyoutPage)?.Detail as NavigationPage ?? mainPage as NavigationPage;
        }
    }
}
