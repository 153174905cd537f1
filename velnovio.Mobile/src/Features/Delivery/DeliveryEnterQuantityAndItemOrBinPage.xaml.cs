/*
 * Shows the delivery step where the user enters a quantity and an item or bin code. It picks the
 * starting field from app settings, moves focus from Quantity to BinOrEan when entry is completed,
 * and turns the back button into a restart of the delivery process.
 */
using System;
using FreshMvvm;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Delivery;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DeliveryEnterQuantityAndItemOrBinPage : ActivityPage
{
    private readonly IAppSettings _appSettings;

    public DeliveryEnterQuantityAndItemOrBinPage(IAppSettings appSettings)
    {
        _appSettings = appSettings;
        
        InitializeComponent();
        
        NavigationPage.SetHasBackButton(this, false);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Paired with the removal in OnDisappearing, so each appearance attaches the handler only
        // once.
        Quantity.Completed += QuantityComplete;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        Quantity.Completed -= QuantityComplete;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext == null)
            return;

        // Quantity gets first focus only if settings ask for it and the field is visible;
        // otherwise BinOrEan is used.
        if (_appSettings.DefaultFocusedControl == CursorPositionEnum.Quantity && Quantity.IsVisible)
            DefaultFocusedControlName = "Quantity";
        else
            DefaultFocusedControlName = "BinOrEan";
    }

    protected override bool OnBackButtonPressed()
    {
        var vm = this.GetModel() as DeliveryToolbarViewModelBase;

        // Does nothing if the model is not a DeliveryToolbarViewModelBase.
        Device.BeginInvokeOnMainThread(() =>
        {
            vm?.RestartProcess();
        });

        // Returning true cancels the default back navigation.
        return true;
    }

    private void QuantityComplete(object sender, EventArgs e)
    {
        BinOrEan.Focus();
    }
}
