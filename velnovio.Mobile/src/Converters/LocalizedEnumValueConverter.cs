/*
 * Shows a setting's value: an enum member as the localized text of its LocalizedDisplayName
 * attribute (its name when it has none), anything else as its text. Back from text, an enum
 * member is found by that same display text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Converters
{
    public class LocalizedEnumValueConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Enum member ? GetDisplayName(member) : value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var enumType = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (!enumType.IsEnum)
            {
                return value;
            }

            var member = Enum.GetValues(enumType).Cast<Enum>().FirstOrDefault(x => GetDisplayName(x) == value as string);
            return member ?? Binding.DoNothing;
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        private static string GetDisplayName(Enum member)
        {
            var attribute = member.GetType().GetField(member.ToString())?.GetCustomAttribute<LocalizedDisplayNameAttribute>();
            return attribute?.DisplayName ?? member.ToString();
        }
    }
}
