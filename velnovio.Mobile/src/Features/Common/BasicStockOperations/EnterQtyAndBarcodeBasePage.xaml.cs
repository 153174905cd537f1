using velnovio.Mobile.Controls;
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public abstract partial class EnterQtyAndBarcodeBasePage : ActivityPage
    {
        protected EnterQtyAndBarcodeBasePage(IAppSettings appSettings)
        {
            InitializeComponent();

            DefaultFocusedControlName = appSettings.DefaultFocusedControl == CursorPositionEnum.Quantity
                ? nameof(Quantity)
                : nameof(Barcode);
        }

        /// <summary>
        /// Occurs when this object is appearing.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Quantity.Completed += QuantityCompleted;
        }

        /// <summary>
        /// Occurs when this object is disappearing.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Quantity.Completed -= QuantityCompleted;
        }

        /// <summary>
        /// Quantity completed event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void QuantityCompleted(object sender, EventArgs e)
        {
            Barcode.Focus();
        }
    }
}
