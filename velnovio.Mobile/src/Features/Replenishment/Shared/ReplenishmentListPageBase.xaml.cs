/*
 * Page base for replenishment lists that keeps the program type it was built with and shows the
 * create-button layout only when that type is List.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.MobileShared.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentListPageBase : ActivityPage
    {
        private ReplenishmentProgramTypeEnum _replenishmentProgramType { get; set; }

        public ReplenishmentListPageBase(ReplenishmentProgramTypeEnum replenishmentProgramType)
        {
            // This must run before the visibility check, because it builds the XAML elements,
            // including CreateBtnStackLayout.
            InitializeComponent();
            _replenishmentProgramType = replenishmentProgramType;
            if (_replenishmentProgramType != ReplenishmentProgramTypeEnum.List)
            {
                CreateBtnStackLayout.IsVisible = false;
            }
        }
    }
}
