using FreshMvvm;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Helpers;
using velnovio.Mobile.Features.Programs;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces;
using velnovio.Mobile.Resources;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace velnovio.Mobile.Core.Mvvm
{
    /// <summary>
    /// Page base that handles auto-focus, scroll reset, resume after pause, and back-button
    /// navigation to the Programs page.
    /// </summary>
    public class VelnovioMobilePageBase : FreshBaseContentPage
    {
        readonly IMessageCenter _messageCenter = ServiceLocator.Instance.Resolve<IMessageCenter>();

        /// <summary>
        /// Set on every disappearance, so it also turns true on plain navigation away, not only
        /// when the app goes to the background.
        /// </summary>
        bool PageIsPaused = false;

        protected bool SkipEntryAutoFocus { private get; set; }

        /// <summary>
        /// Set the page scroll position back to the top when it has been navigated to.
        /// </summary>
        protected bool ResetScrollPosition { private get; set; }

        /// <summary>
        /// Visual element (Control) name to be focused when page is presented
        /// </summary>
        protected string DefaultFocusedControlName { get; set; }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (PageIsPaused)
            {
                // When the page appears again after being hidden, the app's resume handling runs.
                Application.Current.SendResume();
                PageIsPaused = false;
            }

            if (!SkipEntryAutoFocus)
            {
                Focus(this);
                // Focuses again after an alert is dismissed or after a new process model is shown
                // on this page (only its own messages: another page's would move the focus to the
                // first entry of the page shown). Subscribing happens on each appearance and there
                // is no unsubscribe here.
                _messageCenter.Subscribe<Page>(this, "velnovio.mobile.Alert.Dismissed", Focus, this);
                _messageCenter.Subscribe<Page>(this, "velnovio.mobile.ViewModel.NewProcessModelOnSamePage", Focus, this);
            }

            if (ResetScrollPosition)
            {
                await ResetScroll(this);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            PageIsPaused = true;
        }

        private async void Focus(Page page)
        {
            // If a default control was specified, focus on that (only Entries support this)
            if (!string.IsNullOrWhiteSpace(DefaultFocusedControlName))
            {
                var control = GetElementByName(DefaultFocusedControlName);
                // Throws if the name does not resolve to a VisualElement in this page's name
                // scope.
                control.ThrowIfNull($"Entry with name {DefaultFocusedControlName} not found.");
                await UiHelper.FocusControl(control);
            }
            else
            {
                // Otherwise, focus on the first entry of the page
                var rootContent = ((ContentPage)page).Content;

                var entry = FindFirstElementRecursive<Entry>(rootContent);

                if (entry != null)
                {
                    await UiHelper.FocusControl(entry);
                }
            }
        }

        /// <summary>
        /// Find any ScrollView and reset scroll position back to top on page load.
        /// </summary>
        /// <param name="page"></param>
        private async Task ResetScroll(Page page)
        {
            var rootContent = ((ContentPage)page).Content;

            var scrollView = FindFirstElementRecursive<ScrollView>(rootContent);

            if (scrollView != null)
            {
                await UiHelper.ScrollToTop(scrollView, false);
            }
        }

        /// <summary>
        /// Depth-first search, so the first match in child order wins; returns null when no match
        /// is found or when the view is null.
        /// </summary>
        private T FindFirstElementRecursive<T>(View view) where T : View
        {
            if (view is T instance)
            {
                return instance;
            }

            switch (view)
            {
                case ScrollView scrollView:
                    return FindFirstElementRecursive<T>(scrollView.Content);

                case ContentView contentView:
                    return FindFirstElementRecursive<T>(contentView.Content);

                // Covers layouts such as StackLayout and Grid; other views that are not containers
                // end the search on that branch.
                case IViewContainer<View> container:
                    foreach (var child in container.Children)
                    {
                        var element = FindFirstElementRecursive<T>(child);
                        if (element != null)
                        {
                            return element;
                        }
                    }
                    break;
            }

            return default(T);
        }

        private VisualElement GetElementByName(string name)
        {
            return NameScope.GetNameScope(this).FindByName(name) as VisualElement;
        }

        /// <summary>
        /// Registering to the hardware back button to serve custom
        /// back navigation. Basic scenario is to have the FreshNavigationContainer
        /// take back button event over and navigate back through root else.
        /// </summary>
        /// <returns>True if navigation was handled or should be prevented</returns>
        protected override bool OnBackButtonPressed()
        {
            // Custom handling applies only when the main page is a master-detail container; any
            // other shell keeps the default behavior.
            var master = Application.Current.MainPage as FreshMasterDetailNavigationContainer;

            if (master == null)
            {
                return base.OnBackButtonPressed();
            }

            // Uses normal back handling when there is a page to pop, the menu is open, or a modal
            // is shown.
            if (master.Detail.Navigation.NavigationStack.Count > 1 ||
                master.IsPresented ||
                master.Detail.Navigation.ModalStack.Count > 0)
            {
                return base.OnBackButtonPressed();
            }

            // If we are already on Programs page, close the application when pressing back
            if (this.GetModel() is ProgramsViewModel)
            {
                // The callback runs on a thread-pool continuation; returning true at once keeps
                // the back press from being handled elsewhere while the prompt is shown.
                master.DisplayAlert(VelnovioMobileResource.General_Alert, VelnovioMobileResource.General_Alert_CloseApp, VelnovioMobileResource.General_Yes,VelnovioMobileResource.General_No).ContinueWith(task =>
                {
                    if (task.Result)
                    {
                        DependencyService.Get<IApplication>().CloseApplication();
                    }
                });

                return true;
            }
            
            // Navigate to Programs Page
            MasterDetailPageCore.SetDetail<ProgramsViewModel>(null, false);

            return true;
        }
    }
}
