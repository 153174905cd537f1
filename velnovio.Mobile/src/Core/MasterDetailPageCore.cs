using FreshMvvm;
using velnovio.Mobile.Features.Programs;
using velnovio.Mobile.Resources;
using velnovio.MobileShared.Services.Authentication;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace velnovio.Mobile.Core
{
    public static class MasterDetailPageCore
    {
        public static FlyoutPage Create(IAuthenticationService authService, Page detailPage = null)
        {
            // The menu page is resolved through FreshMvvm so that it gets a MasterViewModel bound
            // to it; the auth service parameter is not used here.
            Page masterPage = FreshPageModelResolver.ResolvePageModel<MasterViewModel>();

            FreshMasterDetailNavigationContainer navigationContainer = new FreshMasterDetailNavigationContainer
            {
                Master = masterPage,
                Detail = new NavigationPage(detailPage ?? FreshPageModelResolver.ResolvePageModel<ProgramsViewModel>(new { ShowNag = true }))
            };

            return navigationContainer;
        }

        /// <summary>
        /// Sets the detail view to a specific page.
        /// </summary>
        /// <param name="page">Page to set in the detail view</param>
        /// <param name="isPresented">Indicated whether the master page should be presented after setting the detail view</param>
        public static void SetDetail(Page page, bool? isPresented = null)
        {
            FreshMasterDetailNavigationContainer masterDetail = GetMasterDetail(isPresented);

            // Each call wraps the page in a new NavigationPage, so the pages pushed under the old
            // detail are dropped, not kept as back history.
            masterDetail.Detail = new NavigationPage(page);
        }

        /// <summary>
        /// Sets the detail view to a PageModel of specific type.
        /// </summary>
        /// <param name="type">PageModel type</param>
        /// <param name="data">Data given to the PageModel</param>
        /// <param name="isPresented">Indicated whether the master page should be presented after setting the detail view</param>
        public static void SetDetail(Type type, object data = null, bool? isPresented = null)
        {
            FreshMasterDetailNavigationContainer masterDetail = GetMasterDetail(isPresented);
            masterDetail.Detail = new NavigationPage(FreshPageModelResolver.ResolvePageModel(type, data));
        }

        /// <summary>
        /// Sets the detail view to a PageModel of specific type.
        /// </summary>
        /// <typeparam name="T">PageModel type</typeparam>
        /// <param name="data">Data given to the PageModel</param>
        /// <param name="isPresented">Indicated whether the master page should be presented after setting the detail view</param>
        public static void SetDetail<T>(object data = null, bool? isPresented = null) where T : FreshBasePageModel
        {
            FreshMasterDetailNavigationContainer masterDetail = GetMasterDetail(isPresented);
            masterDetail.Detail = new NavigationPage(FreshPageModelResolver.ResolvePageModel<T>(data));
        }

        /// <summary>
        /// Helper method that gets the current master/detail page set in the App.MainPage
        /// </summary>
        /// <param name="isPresented">Indicated whether the master page should be presented after setting the detail view</param>
        /// <returns>FreshMasterDetailNavigationContainer instance</returns>
        private static FreshMasterDetailNavigationContainer GetMasterDetail(bool? isPresented = null)
        {
            if (Application.Current.MainPage == null)
            {
                // Every SetDetail overload depends on this check, so none may be called before the
                // app assigns its main page.
                throw new Exception("MainPage was not set yet!");
            }

            // Only a page built by Create has this type; any other main page ends in the exception
            // below.
            var masterDetail = Application.Current.MainPage as FreshMasterDetailNavigationContainer;

            if (masterDetail == null)
            {
                throw new Exception($"MainPage is not of type {nameof(FreshMasterDetailNavigationContainer)}, but {Application.Current.MainPage}!");
            }

            // When null, the flyout stays open or closed as it already was; only an explicit value
            // changes it.
            if (isPresented.HasValue)
            {
                masterDetail.IsPresented = isPresented.Value;
            }

            return masterDetail;
        }
    }
}
