/*
 * Formats a number with the given count of decimal places (and group separators); used as a page
 * resource built from the DB setting for decimals.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace velnovio.Mobile.Converters
{
    public class NumberOfDecimalPlacesConverter : IValueConverter
    {
        private readonly int _numberOfDecimalPlaces;

        public NumberOfDecimalPlacesConverter(int numberOfDecimalPlaces)
        {
            _numberOfDecimalPlaces = numberOfDecimalPlaces;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IFormattable number ? number.ToString("N" + _numberOfDecimalPlaces, culture) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
