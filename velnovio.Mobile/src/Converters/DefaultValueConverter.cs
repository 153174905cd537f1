/*
 * Shows the ConverterParameter (e.g. "-") in place of a missing value: null, or empty or blank text.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Converters
{
    public class DefaultValueConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Text of only spaces also counts as missing, so "  " shows the parameter; a null
            // parameter leaves the target with nothing shown.
            if (value == null || value is string text && string.IsNullOrWhiteSpace(text))
            {
                return parameter;
            }

            // Any other value, including 0 or false, passes through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: a two-way binding that writes back throws here.
            throw new NotSupportedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
