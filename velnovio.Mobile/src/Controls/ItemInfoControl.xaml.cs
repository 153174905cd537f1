/*
 * Code-behind for the item-detail section: a bindable Title fills the heading label through a
 * change callback, since the label is not bound in markup.
 */
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public partial class ItemInfoControl : StackLayout
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(ItemInfoControl),
                MobileShared.Resources.VelnovioMobileResource.ItemInfo_Title,
                propertyChanged: OnTitlePropertyChanged,
                defaultBindingMode: BindingMode.OneWay);

        static void OnTitlePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ItemInfoControl) bindable).TitleLabel.Text = newValue as string;
        }

        public string Title
        {
            get => GetValue(TitleProperty) as string;
            set => SetValue(TitleProperty, value);
        }

        public ItemInfoControl()
        {
            InitializeComponent();

            // The change callback never fires for the property's default value, so the label is
            // given that same default here.
            TitleLabel.Text =
                MobileShared.Resources.VelnovioMobileResource.ItemInfo_Title;
        }
    }
}
