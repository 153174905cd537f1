/*
 * Inverts a bool; a null value counts as false, so it gives true.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Converters
{
    public class NegateBooleanConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a bool true, such as null, a string or a boxed int, gives true.
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Applies the same inversion, so a two-way binding round-trips: true in gives false
            // back.
            return !(value is bool flag && flag);
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
