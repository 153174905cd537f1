/*
 * Shows a popup asking for a quantity from 1 up to the constructor's maximum, prefilled with that
 * maximum and fully selected. The Quantity setter validates each value and toggles an error
 * message and the remove button; Remove dismisses with the last accepted quantity, Cancel with
 * null.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Mobile.Converters;
using velnovio.MobileShared.Resources;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ContentPage = Xamarin.Forms.ContentPage;

namespace velnovio.Mobile.Features.Common.Popups
{
   public partial class NumberInputPopup : Xamarin.CommunityToolkit.UI.Views.Popup
   {
      private int _quantityToPick;
      private ICommand _setUp;
      /// <summary>
      /// Last accepted quantity; an out-of-range value leaves it unchanged.
      /// </summary>
      private int? _qty;

      public NumberInputPopup(int quantityToPick)
      {
         // Set before InitializeComponent so XAML bindings resolve against the popup itself.
         BindingContext = this;
         _quantityToPick = quantityToPick;
         InitializeComponent();
         _setUp = new Command(  async () => await SetUp());
         _setUp.Execute(null);
      }

      private void Remove(object sender, System.EventArgs e)
      {
         Dismiss(Quantity);
      }

      private void Cancel(object sender, System.EventArgs e)
      {
         Dismiss(null);
      }

      private async Task SetUp()
      {
         QuantityEntry.Text = _quantityToPick.ToString();
         QuantityEntry.Focus();
         // Focus may not take while the popup is still opening, so it is retried once after 100
         // ms.
         if ( !QuantityEntry.IsFocused )
         {
            await Task.Delay(100);
            QuantityEntry.Focus();
         }
      }

      private void QuantityEntry_Focused(object sender, FocusEventArgs e)
      {
         if ( QuantityEntry.Text != null )
         {
            // Posted to the main thread so the selection lands after focus handling; selecting
            // everything lets typing replace the prefilled value.
            this.Dispatcher.BeginInvokeOnMainThread(() =>
            {
               QuantityEntry.CursorPosition = 0;
               QuantityEntry.SelectionLength = QuantityEntry.Text.Length;
            });
         }
      }

      public int? Quantity
      {
          get => _qty;
          set
          {
            // With a maximum of 5, a value of 7 or 0 shows the message, while 3 is stored.
            if (value > _quantityToPick || value < 1 )
            {
               ErrorLabel.Text = string.Format(VelnovioMobileResource.Picklist_RemoveItemDialog_ValidationMessage,_quantityToPick);
               RemoveBtn.IsEnabled = false;
            }
            else
            {
               ErrorLabel.Text = string.Empty;
               RemoveBtn.IsEnabled = true;
               _qty = value > 0 ? value : null;
            }
         }
      }
   }
}
