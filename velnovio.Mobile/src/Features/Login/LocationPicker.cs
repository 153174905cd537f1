/*
 * Builds a page where the user chooses a location before entering the main app. The constructor
 * lays out the page once. The first time the page appears, it fetches the locations behind an
 * activity indicator, fills the picker with their display names, and keeps the selected location's
 * code in _locationCode. The Start button writes that code to app settings, swaps the main page
 * for the master-detail page, and then awaits the bins cache setup.
 */
using System;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Interfaces;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Login
{
    public class LocationPicker : ActivityPage
    {
        private readonly ILocationsServiceClient _locationsServiceClient;
        private readonly IAuthenticationService _authService;
        private readonly IAppSettings _appSettings;
        /// <summary>
        /// Written by the picker's selection handler and read by the Start button; it stays null
        /// until a valid selection happens.
        /// </summary>
        private string _locationCode;
        private Picker _picker;
        /// <summary>
        /// OnAppearing runs each time the page is shown, so this flag limits the location fetch and
        /// the handler wiring to the first appearance.
        /// </summary>
        private bool _locationsLoaded;

        public LocationPicker(ILocationsServiceClient locationsServiceClient, IAuthenticationService authService, IAppSettings appSettings)
        {
            _locationsServiceClient = locationsServiceClient;
            _authService = authService;
            _appSettings = appSettings;

            BuildView();
        }

        private void BuildView()
        {
            var topBlock = new BoxView()
            {
                BackgroundColor = Color.FromHex("#002873"),
                HeightRequest = 150,
            };

            var labelPick = new Label()
            {
                Text = VelnovioMobileResource.Location_Pick,
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label)),
                FontAttributes = FontAttributes.Bold
            };
            var framePick = new Frame()
            {
                Content = labelPick,
                HasShadow = true,
                BackgroundColor = Color.FromHex("#0055AA")
            };

            var labelLocation = new Label()
            {
                Text = VelnovioMobileResource.General_Location,
            };

            _picker = new Picker()
            {
                Title = VelnovioMobileResource.General_Location,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            var buttonStart = new Button()
            {
                Text = VelnovioMobileResource.General_Start,
                HeightRequest = 60,
                AutomationId = "StartButton",
            };
            AbsoluteLayout.SetLayoutBounds(buttonStart, new Rectangle(1, 1, .5, .3));
            AbsoluteLayout.SetLayoutFlags(buttonStart, AbsoluteLayoutFlags.All);

            buttonStart.Clicked += async (sender, args) =>
            {
                // Stops Start when nothing is selected (index -1) or when the list is empty, since
                // Count - 1 is then -1.
                if (_picker.SelectedIndex < 0 || _picker.SelectedIndex > _picker.Items.Count - 1)
                {
                    return;
                }

                _appSettings.LocationCode = _locationCode;

                // The main page is replaced before the cache call is awaited, so navigation does
                // not wait for the bins cache to load.
                Application.Current.MainPage = MasterDetailPageCore.Create(_authService, null);

                await LoginPage.InitializeBinsCache();
            };

            var stackTop = new StackLayout()
            {
                Children = { topBlock, framePick },
                Spacing = 0,
            };

            var stackCenter = new StackLayout()
            {
                Children = { labelLocation, _picker},
                Padding = new Thickness(20, 40),
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            var stackBottom = new StackLayout()
            {
                Children = { buttonStart },
                Padding = new Thickness(20),
                VerticalOptions = LayoutOptions.End
            };

            this.Content = new StackLayout()
            {
                Children = { stackTop, stackCenter, stackBottom },
                Spacing = 0,
            };
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (_locationsLoaded)
            {
                return;
            }
            // The flag is set before the await, so a second appearance during the fetch returns
            // early instead of loading again and adding duplicate items.
            _locationsLoaded = true;

            var locations = await RunWithActivityIndicator(() =>
            {
                return _locationsServiceClient.GetLocations();
            });

            // Only GuiName goes into the picker; the code is found again by matching the name when
            // the selection changes.
            foreach (var loc in locations)
            {
                _picker.Items.Add(loc.GuiName);
            }


            // The handler is attached after the items are added and before index 0 is set, so the
            // assignment below fires it and stores the first location's code without any user
            // input.
            _picker.SelectedIndexChanged += (sender, args) =>
            {
                if (_picker.SelectedIndex < 0 || _picker.SelectedIndex > _picker.Items.Count - 1)
                {
                    return;
                }
                // Maps the selected name back to its location; if two locations share a GuiName,
                // the first one's Code is taken.
                _locationCode = locations.FirstOrDefault(x => x.GuiName == _picker.Items[_picker.SelectedIndex]).Code;
            };
            // With an empty list, the handler's guard (0 > -1) returns and _locationCode stays
            // null.
            _picker.SelectedIndex = 0;
        }

        private async void OnStartClicked(object sender, EventArgs args)
    {
        if (_picker.SelectedIndex < 0 || _picker.SelectedIndex > _picker.Items.Count - 1)
        {
            return;
        }

        _appSettings.LocationCode = _locationCode;

        Application.Current.MainPage = MasterDetailPageCore.Create(_authService, null);

        await LoginPage.InitializeBinsCache();
    }
    }
}
