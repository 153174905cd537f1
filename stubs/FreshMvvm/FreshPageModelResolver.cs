// Stand-in for FreshMvvm's FreshPageModelResolver: builds the page for a page model (XxxViewModel -> XxxPage).
using System;
using Xamarin.Forms;

namespace FreshMvvm
{
    public static class FreshPageModelResolver
    {
        public static Page ResolvePageModel<T>() where T : FreshBasePageModel
        {
            return ResolvePageModel(typeof(T), null);
        }

        public static Page ResolvePageModel<T>(object initData) where T : FreshBasePageModel
        {
            return ResolvePageModel(typeof(T), initData);
        }

        public static Page ResolvePageModel(Type type, object data)
        {
            return ResolvePageModel(type, data, null);
        }

        /// <summary>
        /// Page model and page both come from FreshIOC.Container; the page's Appearing/Disappearing
        /// are wired to the page model, Init(data) runs, and then the page is bound, so its
        /// bindings read what Init set up.
        /// </summary>
        internal static Page ResolvePageModel(Type type, object data, FreshBasePageModel previousPageModel)
        {
            var pageModel = (FreshBasePageModel)FreshIOC.Container.Resolve(type);
            var page = (Page)FreshIOC.Container.Resolve(GetPageType(type));

            pageModel.PreviousPageModel = previousPageModel;
            pageModel.CurrentPage = page;
            pageModel.CoreMethods = new PageModelCoreMethods(page, pageModel);
            pageModel.WirePageEvents(page);
            pageModel.Init(data);

            page.BindingContext = pageModel;
            return page;
        }

        private static Type GetPageType(Type pageModelType)
        {
            const string suffix = "ViewModel";
            string name = pageModelType.FullName;
            if (name == null || !name.EndsWith(suffix))
            {
                throw new InvalidOperationException($"Page model {pageModelType} is not named Xxx{suffix}.");
            }

            string pageName = name.Substring(0, name.Length - suffix.Length) + "Page";
            return pageModelType.Assembly.GetType(pageName)
                ?? throw new InvalidOperationException($"No page {pageName} for page model {pageModelType}.");
        }
    }
}
