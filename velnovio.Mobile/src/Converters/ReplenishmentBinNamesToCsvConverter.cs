/*
 * Joins the names of a replenishment document's transport bins into one comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Converters
{
    /// <summary>
    /// Only a sequence of BinDtoLight is accepted; anything else, null included, gives null, so the
    /// bound text stays empty.
    /// </summary>
    public class ReplenishmentBinNamesToCsvConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IEnumerable<BinDtoLight> bins))
            {
                return null;
            }

            // Names keep the sequence's order. Two bins named A1 and B2 give "A1, B2", and an
            // empty sequence gives an empty string.
            return string.Join(", ", bins.Select(bin => bin.Name));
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
