/*
 * Code-behind for a settings detail page: the constructor sets the page title and fills the Body
 * and Label views, and assigning Model also makes it the page's BindingContext.
 */
using velnovio.MobileShared.Models.Settings;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Settings
{
    public partial class SettingDetail : ContentPage
    {

        private SettingModel _model;
        public SettingModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                BindingContext = _model;
            }
        }

        public SettingDetail(string title, string body, string label)
        {
            InitializeComponent();

            Title = title;
            Body.Text = body;
            Label.Text = label;
        }
    }
}
