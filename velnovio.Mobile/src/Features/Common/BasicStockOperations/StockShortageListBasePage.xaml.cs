/*
 * Code-behind for the stock shortage list page, whose whole layout comes from its XAML.
 */
using FreshMvvm;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public partial class StockShortageListBasePage : ActivityPage
    {
        public StockShortageListBasePage()
        {
            // Builds the XAML controls; their bindings resolve against whatever BindingContext the
            // page receives.
            InitializeComponent();
        }
    }
}
