/*
 * Wraps each derived page's content in a control template that stacks a red no-connection banner,
 * a colored toolbar message bar and the content area, with a busy overlay drawn over that content.
 * The constructor binds the page's bindable properties to same-named properties of the binding
 * context. The template's elements bind back to the page through TemplateBinding, so a view
 * model's busy or message state reaches the template through the page. The no-connection flag is
 * read from Xamarin.Essentials Connectivity on construction and on each appearance, and follows
 * ConnectivityChanged only between OnAppearing and OnDisappearing.
 */
using System;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Resources;
using velnovio.MobileShared.Resources;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace velnovio.Mobile.Core.Mvvm
{
    public class ActivityPage : VelnovioMobilePageBase
    {
        /// <summary>
        /// Backing field for a plain CLR property rather than a bindable one; the template still
        /// sees changes because the setter raises PropertyChanged on the page.
        /// </summary>
        private bool _isNoConnectionIndicatorVisible;

        /// <summary>
        /// Registered under the name IsActivityIndicatorVisible even though the field is called
        /// IsLoaderVisibleProperty, and it is the property the busy overlay's TemplateBinding
        /// reads.
        /// </summary>
        public static readonly BindableProperty IsLoaderVisibleProperty =
        BindableProperty.Create(nameof(IsActivityIndicatorVisible),
        typeof(bool),
        typeof(ActivityPage),
        false,
        BindingMode.OneWay);

        public static readonly BindableProperty IsToolbarMessageVisibleProperty =
            BindableProperty.Create(nameof(IsToolbarMessageVisible),
                typeof(bool),
                typeof(ActivityPage),
                false,
                BindingMode.OneWay);

        public static readonly BindableProperty ToolbarMessageTextProperty =
            BindableProperty.Create(nameof(ToolbarMessageText),
                typeof(string),
                typeof(ActivityPage),
                string.Empty,
                BindingMode.OneWay);

        /// <summary>
        /// Color.Accent is used until a binding supplies a color.
        /// </summary>
        public static readonly BindableProperty ToolbarMessageColorProperty =
            BindableProperty.Create(nameof(ToolbarMessageColor),
                typeof(Color),
                typeof(ActivityPage),
                Color.Accent,
                BindingMode.OneWay);

        public bool IsActivityIndicatorVisible
        {
            get => (bool)GetValue(IsLoaderVisibleProperty);
            set => SetValue(IsLoaderVisibleProperty, value);
        }

        public bool IsToolbarMessageVisible
        {
            get => (bool)GetValue(IsToolbarMessageVisibleProperty);
            set
            {
                SetValue(IsToolbarMessageVisibleProperty, value);
                OnPropertyChanged(nameof(IsToolbarMessageVisibleProperty));
            }
        }

        public Color ToolbarMessageColor
        {
            get => (Color)GetValue(ToolbarMessageColorProperty);
            set => SetValue(ToolbarMessageColorProperty, value);
        }

        public string ToolbarMessageText
        {
            get => (string)GetValue(ToolbarMessageTextProperty);
            set => SetValue(ToolbarMessageTextProperty, value);
        }

        public bool IsNoConnectionIndicatorVisible
        {
            get => _isNoConnectionIndicatorVisible;
            set
            {
                _isNoConnectionIndicatorVisible = value;
                OnPropertyChanged(nameof(IsNoConnectionIndicatorVisible));
            }
        }

        //Template cannot be static in PCL Template bindable property cannot bind visibility to it.
        readonly ControlTemplate _loaderTemplate = new ControlTemplate(typeof(ActivityPageTemplate));

        /// <summary>
        /// Every page derived from this class gets the same template and bindings, so its binding
        /// context is expected to expose the four bound property names.
        /// </summary>
        public ActivityPage()
        {
            // Assigning the template makes the page's own Content render inside the
            // ContentPresenter of IndicatorPageTemplate instead of filling the page.
            ControlTemplate = _loaderTemplate;

            // A string path binds against BindingContext, so these follow the view model's
            // properties of the same names in one direction only.
            this.SetBinding(IsLoaderVisibleProperty, "IsActivityIndicatorVisible");
            this.SetBinding(IsToolbarMessageVisibleProperty, "IsToolbarMessageVisible");
            this.SetBinding(ToolbarMessageTextProperty, "ToolbarMessageText");
            this.SetBinding(ToolbarMessageColorProperty, "ToolbarMessageColor");

            // Set here as well so the banner is correct before the page first appears.
            IsNoConnectionIndicatorVisible = Connectivity.NetworkAccess != NetworkAccess.Internet;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribed only while the page is visible; OnDisappearing removes the same handler,
            // so balanced appear/disappear pairs leave at most one subscription.
            Connectivity.ConnectivityChanged += ConnectivityChangedEvent;
            // Read again because changes that happened while the page was hidden were not
            // observed.
            IsNoConnectionIndicatorVisible = Connectivity.NetworkAccess != NetworkAccess.Internet;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            Connectivity.ConnectivityChanged -= ConnectivityChangedEvent;
        }

        private void ConnectivityChangedEvent(object sender, ConnectivityChangedEventArgs args)
        {
            // Any access level other than Internet, such as ConstrainedInternet, Local or None,
            // shows the banner.
            IsNoConnectionIndicatorVisible = !args.NetworkAccess.Equals(NetworkAccess.Internet);
        }

        /// <summary>
        /// Spacing 0 makes the banner, the message bar and the content area touch, and each bar
        /// gets 2 units of padding on every side.
        /// </summary>
        class ActivityPageTemplate : StackLayout
        {
            const int _spacing = 0;
            const int _labelPadding = 2;

            public ActivityPageTemplate()
            {
                Spacing = _spacing;

                var noConnectionLayout = new StackLayout
                {
                    Children =
                    {
                        new Label
                        {
                            Text = VelnovioMobileResource.General_NoInternetConnection_Short,
                            TextColor = Color.White,
                            HorizontalTextAlignment = TextAlignment.Center
                        }
                    },
                    BackgroundColor = Color.Red,
                    Padding = _labelPadding
                };
                // TemplateBinding resolves against the page using this template, not against the
                // view model.
                noConnectionLayout.SetBinding(IsVisibleProperty, new TemplateBinding("IsNoConnectionIndicatorVisible"));
                Children.Add(noConnectionLayout);


                var toolbarMessageLabel = new Label
                {
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                toolbarMessageLabel.SetBinding(Label.TextProperty, new TemplateBinding("ToolbarMessageText"));

                var toolbarMessageLayout = new StackLayout
                {
                    Children =
                    {
                        toolbarMessageLabel
                    },
                    Padding = _labelPadding
                };
                // Both the bar's color and its visibility come from the page, while its label text
                // is bound separately through toolbarMessageLabel.
                toolbarMessageLayout.SetBinding(BackgroundColorProperty, new TemplateBinding("ToolbarMessageColor"));
                toolbarMessageLayout.SetBinding(IsVisibleProperty, new TemplateBinding("IsToolbarMessageVisible"));
                Children.Add(toolbarMessageLayout);

                // FillAndExpand gives the content area all the height left below the two bars.
                Children.Add(new IndicatorPageTemplate { VerticalOptions = LayoutOptions.FillAndExpand });
            }
        }

        /// <summary>
        /// Layers the page content and the busy overlay at the same full-size proportional bounds;
        /// the overlay is added second, so it is drawn on top.
        /// </summary>
        class IndicatorPageTemplate : AbsoluteLayout
        {
            public IndicatorPageTemplate()
            {
                var contentView = new ContentView
                {
                    Content = new ContentPresenter()
                };
                SetLayoutFlags(contentView, AbsoluteLayoutFlags.All);
                SetLayoutBounds(contentView, new Rectangle(0, 0, 1, 1));
                Children.Add(contentView);

                // Both colors are looked up in the application resources when the template is
                // built, so the OverlayColor and PrimaryColor keys must exist by then.
                var overlay = new StackLayout
                {
                    BackgroundColor = (Color)Application.Current.Resources["OverlayColor"],
                    Children =
                    {
                        new StackLayout
                        {
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            Children =
                            {
                                new ActivityIndicator
                                {
                                    // The spinner always runs; whether it is seen depends only on
                                    // the overlay's visibility.
                                    IsVisible = true,
                                    IsRunning = true,
                                    Color = (Color)Application.Current.Resources["PrimaryColor"]
                                }
                            }
                        }
                    }
                };
                overlay.SetBinding(IsVisibleProperty, new TemplateBinding("IsActivityIndicatorVisible"));
                Children.Add(overlay);
                SetLayoutFlags(overlay, AbsoluteLayoutFlags.All);
                SetLayoutBounds(overlay, new Rectangle(0, 0, 1, 1));
            }
        }

        [Obsolete("Page methods are not allowed, Use viewmodels with VelnovioVoidCommand or VelnovioTaskCommand instead!")]
        protected async Task<T> RunWithActivityIndicator<T>(Func<Task<T>> task)
        {
            // Returned unchanged when the task throws, so callers get default(T) after an error.
            var result = default(T);

            try
            {
                IsActivityIndicatorVisible = true;
                result = await task.Invoke();
            }

            catch (Exception exc)
            {
                // Every exception is caught here and shown in a popup, so nothing propagates to
                // the caller.
                await PopupHelper.ErrorOk("Unhandled error occurred: " + exc.Message);
            }
            finally
            {
                // The finally block hides the overlay after both success and failure, but only
                // once the error popup has been awaited.
                IsActivityIndicatorVisible = false;
            }

            return result;
        }

        /// <summary>
        /// Same flow as the generic overload, without a result value.
        /// </summary>
        [Obsolete("Page methods are not allowed, Use viewmodels with VelnovioVoidCommand or VelnovioTaskCommand instead!")]
        protected async Task RunWithActivityIndicator(Func<Task> task)
        {
            try
            {
                IsActivityIndicatorVisible = true;
                await task.Invoke();
            }

            catch (Exception exc)
            {
                await PopupHelper.ErrorOk("Unhandled error occurred: " + exc.Message);
            }
            finally
            {
                IsActivityIndicatorVisible = false;
            }
        }
    }
}
