// Stands in for the page-showing part of Xamarin.Forms.Platform.Android: what is shown, the page
// lifecycle, the renderers of the shown elements, alerts and action sheets, and Back.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// After the main thread's work is done (when its queue goes idle) the host works out which
    /// pages are shown, gives their elements renderers, and sends Appearing to newly shown pages
    /// and Disappearing to pages no longer shown, as the renderers do on a device.
    /// </summary>
    internal sealed class PageHost : IDisposable
    {
        private readonly FormsAppCompatActivity _activity;
        private readonly Application _application;
        private readonly Dictionary<VisualElement, IVisualElementRenderer> _renderers = new Dictionary<VisualElement, IVisualElementRenderer>();
        private List<Page> _shown = new List<Page>();

        public PageHost(FormsAppCompatActivity activity, Application application)
        {
            _activity = activity;
            _application = application;
            Current = this;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, args) => OnMainThread(() => ShowAlert(args)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (sender, args) => OnMainThread(() => ShowActionSheet(args)));
            Looper.MainLooper.Idle += Refresh;
            _application.PropertyChanged += OnApplicationPropertyChanged;
        }

        public static PageHost Current { get; private set; }

        /// <summary>The shown pages, outermost first: the root (or the top modal page) down to the content page.</summary>
        public IReadOnlyList<Page> ShownPages => _shown;

        public IVisualElementRenderer GetRenderer(VisualElement element) => _renderers.TryGetValue(element, out var r) ? r : null;

        public void Refresh()
        {
            var root = _application.MainPage;
            var modals = root?.Navigation.ModalStack;
            var shown = new List<Page>();
            Collect(modals != null && modals.Count > 0 ? modals[modals.Count - 1] : root, shown);

            var elements = new HashSet<VisualElement>();
            foreach (var page in shown)
            {
                // A page with a platform runs what it held back, such as its alerts.
                page.IsPlatformEnabled = true;
                // Only the elements inside a shown page are collected, and neither the page nor
                // any nested page gets a renderer; in Xamarin.Forms every page has a renderer of
                // its own as well.
                Walk(page, elements);
            }
            foreach (var element in elements)
            {
                element.IsPlatformEnabled = true;
                if (!_renderers.TryGetValue(element, out var renderer))
                {
                    // A null here means no renderer type is registered for the element, so it is
                    // skipped and gets no native view; Xamarin.Forms instead gives such an element
                    // a default renderer.
                    renderer = CreateRenderer(element);
                    if (renderer == null)
                    {
                        continue;
                    }
                    _renderers[element] = renderer;
                }
                if (renderer.View.Parent == null)
                {
                    // All renderer views go side by side straight into the activity's content
                    // view; in Xamarin.Forms each renderer's view sits inside its parent element's
                    // renderer, so the native views nest as the elements do.
                    _activity.ContentView.AddView(renderer.View);
                }
            }
            var reachable = new HashSet<Page>();
            CollectAll(root, reachable);
            foreach (var page in modals ?? new Page[0])
            {
                CollectAll(page, reachable);
            }
            foreach (var pair in _renderers.ToList())
            {
                if (elements.Contains(pair.Key))
                {
                    continue;
                }
                if (pair.Value.View.Parent != null)
                {
                    _activity.ContentView.RemoveView(pair.Value.View);
                }
                if (!reachable.Contains(PageOf(pair.Key)))
                {
                    _renderers.Remove(pair.Key);
                    pair.Value.Dispose();
                }
            }

            var old = _shown;
            _shown = shown;
            foreach (var page in old.AsEnumerable().Reverse().Where(p => !shown.Contains(p)))
            {
                ((IPageController)page).SendDisappearing();
            }
            foreach (var page in shown.Where(p => !old.Contains(p)))
            {
                ((IPageController)page).SendAppearing();
            }
        }

        /// <summary>A new main page is shown alone, as the platform does: the modal pages shown over the old one go.</summary>
        private void OnApplicationPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var root = _application.MainPage;
            if (e.PropertyName == nameof(Application.MainPage) && root != null)
            {
                for (var n = root.Navigation.ModalStack.Count; n > 0; n--)
                {
                    root.Navigation.PopModalAsync(false);
                }
            }
        }

        /// <summary>Back on the top modal page pops it unless the page uses it; else the root page gets it.</summary>
        public bool HandleBackPressed()
        {
            var root = _application.MainPage;
            if (root == null)
            {
                return false;
            }
            var modals = root.Navigation.ModalStack;
            if (modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                {
                    root.Navigation.PopModalAsync();
                }
                return true;
            }
            return root.SendBackButtonPressed();
        }

        public void Dispose()
        {
            Looper.MainLooper.Idle -= Refresh;
            _application.PropertyChanged -= OnApplicationPropertyChanged;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            foreach (var renderer in _renderers.Values)
            {
                renderer.Dispose();
            }
            _renderers.Clear();
            if (Current == this)
            {
                Current = null;
            }
        }

        /// <summary>The pages a container shows: a navigation page its top page, a flyout (or master-detail) page its flyout and detail, tabs the current tab.</summary>
        internal static IEnumerable<Page> ShownChildren(Page page)
        {
            switch (page)
            {
                case NavigationPage navigation:
                    if (navigation.CurrentPage != null)
                    {
                        yield return navigation.CurrentPage;
                    }
                    break;
                case FlyoutPage flyout:
                    if (flyout.Flyout != null)
                    {
                        yield return flyout.Flyout;
                    }
                    if (flyout.Detail != null)
                    {
                        yield return flyout.Detail;
                    }
                    break;
                case TabbedPage tabbed:
                    if (tabbed.CurrentPage != null)
                    {
                        yield return tabbed.CurrentPage;
                    }
                    break;
            }
        }

        private static void Collect(Page page, List<Page> shown)
        {
            if (page == null)
            {
                return;
            }
            shown.Add(page);
            foreach (var child in ShownChildren(page))
            {
                Collect(child, shown);
            }
        }

        private static void CollectAll(Page page, HashSet<Page> pages)
        {
            if (page == null || !pages.Add(page))
            {
                return;
            }
            foreach (var child in ((IElementController)page).LogicalChildren.OfType<Page>())
            {
                CollectAll(child, pages);
            }
            foreach (var child in ShownChildren(page))
            {
                CollectAll(child, pages);
            }
        }

        private static void Walk(Element element, HashSet<VisualElement> elements)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is Page)
                {
                    continue;
                }
                if (child is VisualElement visual)
                {
                    elements.Add(visual);
                }
                Walk(child, elements);
            }
        }

        private static Page PageOf(Element element)
        {
            var e = element;
            while (e != null && !(e is Page))
            {
                e = e.Parent;
            }
            return (Page)e;
        }

        private IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            var type = Registrar.Registered.GetHandlerTypeForObject(element);
            if (type == null || !typeof(IVisualElementRenderer).IsAssignableFrom(type))
            {
                return null;
            }
            var renderer = (IVisualElementRenderer)Activator.CreateInstance(type, _activity);
            renderer.SetElement(element);
            return renderer;
        }

        private static void OnMainThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
            }
            else
            {
                Looper.MainLooper.Post(action);
            }
        }

        private void ShowAlert(AlertArguments arguments)
        {
            var builder = new AlertDialog.Builder(_activity);
            builder.SetTitle(arguments.Title);
            builder.SetMessage(arguments.Message);
            if (arguments.Accept != null)
            {
                builder.SetPositiveButton(arguments.Accept, (o, e) => arguments.SetResult(true));
            }
            builder.SetNegativeButton(arguments.Cancel, (o, e) => arguments.SetResult(false));
            var dialog = builder.Create();
            dialog.CancelAction = () => arguments.SetResult(false);
            dialog.Show();
        }

        private void ShowActionSheet(ActionSheetArguments arguments)
        {
            var builder = new AlertDialog.Builder(_activity);
            builder.SetTitle(arguments.Title);
            var items = arguments.Buttons.ToArray();
            builder.SetItems(items, (o, e) => arguments.SetResult(items[e.Which]));
            if (arguments.Destruction != null)
            {
                builder.SetPositiveButton(arguments.Destruction, (o, e) => arguments.SetResult(arguments.Destruction));
            }
            if (arguments.Cancel != null)
            {
                builder.SetNegativeButton(arguments.Cancel, (o, e) => arguments.SetResult(arguments.Cancel));
            }
            var dialog = builder.Create();
            dialog.CancelAction = () => arguments.SetResult(arguments.Cancel);
            dialog.Show();
        }
    }
}
