/*
 * The Continue button of a scan page. ContinueCommand and Barcode (the scanned or typed code) act
 * as the button's Command and CommandParameter, so the button is enabled while the command can
 * continue with that code. A tap also tells the entries that the code is handed on, which closes
 * their soft keyboard. The text is "Continue" unless the page sets another.
 */
using System;
using System.Windows.Input;
using velnovio.MobileShared.Constants;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public class ContinueButton : Button
    {
        public static readonly BindableProperty ContinueCommandProperty =
            BindableProperty.Create(nameof(ContinueCommand), typeof(ICommand), typeof(ContinueButton), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ContinueButton)bindable).Command = (ICommand)newValue);

        public static readonly BindableProperty BarcodeProperty =
            BindableProperty.Create(nameof(Barcode), typeof(string), typeof(ContinueButton), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ContinueButton)bindable).CommandParameter = newValue);

        public ContinueButton()
        {
            Text = VelnovioMobileResource.General_Continue;
            Clicked += OnClicked;
        }

        public ICommand ContinueCommand
        {
            get => (ICommand)GetValue(ContinueCommandProperty);
            set => SetValue(ContinueCommandProperty, value);
        }

        public string Barcode
        {
            get => (string)GetValue(BarcodeProperty);
            set => SetValue(BarcodeProperty, value);
        }

        private void OnClicked(object sender, EventArgs e)
        {
            MessagingCenter.Send(this, MessageConsts.Barcode.CameraBarcodeScanned);
        }
    }
}
