/*
 * Shows a quantity confirmation page without a navigation bar, sends taps on the close button to
 * the view model's close command, and fills in the current picklist item's quantity to pick each
 * time the page appears.
 */
using FreshMvvm;
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Picklist
{
	public partial class PicklistConfirmQuantityPage : ActivityPage
	{
		public PicklistConfirmQuantityPage()
		{
			InitializeComponent();

			NavigationPage.SetHasNavigationBar(this, false);

			TapGestureRecognizer tapBackGestureRecognizer = new TapGestureRecognizer();
			// The path is resolved against the binding context the recognizer gets from
			// CloseButton.
			tapBackGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(PicklistConfirmQuantityViewModel.ClosePageCommand)));

			CloseButton.GestureRecognizers.Add(tapBackGestureRecognizer);
		}

		protected override void OnAppearing()
		{
			var viewModel = this.GetModel() as PicklistConfirmQuantityViewModel;
			// The text is set here rather than bound, so it only updates when the page appears
			// again.
			ItemQuantity.Text = viewModel.ProcessModel.Picklist.CurrentItem.QuantityToPick.ToString();
		}
	}
}
