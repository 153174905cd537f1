/*
 * Code-behind whose constructor only loads the XAML layout; bound data and commands supply
 * everything else.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Replenishment.Pick
{
	public partial class ReplenishmentPickOverviewPage : ActivityPage
	{
		/// <summary>
		/// InitializeComponent must run first so the XAML-declared labels and buttons exist.
		/// </summary>
		public ReplenishmentPickOverviewPage() => InitializeComponent();
	}
}
