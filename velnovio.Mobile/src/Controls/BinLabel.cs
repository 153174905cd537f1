/*
 * Label that shows a bin by name, through the alternative bin label when one applies.
 */
using velnovio.MobileShared.Helpers;
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public class BinLabel : Label
    {
        public static readonly BindableProperty BinNameProperty =
            BindableProperty.Create(nameof(BinName), typeof(string), typeof(BinLabel), null,
                propertyChanged: (bindable, oldValue, newValue) => ((BinLabel)bindable).Text = AlternativeBinLabelHelper.ProcessBinLabel((string)newValue));

        public string BinName
        {
            get => (string)GetValue(BinNameProperty);
            set => SetValue(BinNameProperty, value);
        }
    }
}
