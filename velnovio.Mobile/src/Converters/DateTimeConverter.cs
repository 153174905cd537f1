/*
 * Formats a date for display as short date and short time in the given culture; a UTC value is
 * shown in local time. Null stays null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Converters
{
    public class DateTimeConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
            {
                return value;
            }

            if (date.Kind == DateTimeKind.Utc)
            {
                date = date.ToLocalTime();
            }

            return date.ToString("g", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
