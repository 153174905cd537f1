/*
 * Builds the page from its XAML layout, then sets the inherited SkipEntryAutoFocus flag to true.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Delivery
{
	public partial class DeliveryCreateSelectSupplierOrderPage : ActivityPage
	{
		public DeliveryCreateSelectSupplierOrderPage()
		{
			InitializeComponent();

			SkipEntryAutoFocus = true;
		}
	}
}
