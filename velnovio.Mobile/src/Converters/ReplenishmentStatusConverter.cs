/*
 * Shows a replenishment document's status: bound to Text it gives the status text, bound to
 * TextColor a colour per status. No status shows nothing.
 */
using System;
using System.Globalization;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Converters
{
    /// <summary>
    /// The status is switched on twice. A Color target gets a colour looked up by key in the
    /// application resources, and every other target gets a localized text. A status neither switch
    /// lists falls to a neutral default. As a markup extension, the converter hands back the
    /// instance itself.
    /// </summary>
    public class ReplenishmentStatusConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that isn't a ReplenishmentStatusEnum, such as null, gives a null status, and
            // only the default cases match it: Color.Default here, or an empty string below.
            var status = value as ReplenishmentStatusEnum?;

            if (targetType == typeof(Color))
            {
                switch (status)
                {
                    case ReplenishmentStatusEnum.New:
                        // Each colour key has to exist in the application resources and hold a
                        // Color, or the lookup or cast fails.
                        return (Color)Application.Current.Resources["BlueColor"];
                    case ReplenishmentStatusEnum.ReadyToPick:
                        return (Color)Application.Current.Resources["OrangeColor"];
                    case ReplenishmentStatusEnum.ReadyToPut:
                        return (Color)Application.Current.Resources["LightGreenColor"];
                    case ReplenishmentStatusEnum.Closed:
                        return (Color)Application.Current.Resources["GreenColor"];
                    default:
                        return Color.Default;
                }
            }

            switch (status)
            {
                case ReplenishmentStatusEnum.New:
                    return VelnovioMobileResource.Replenishment_Status_New;
                case ReplenishmentStatusEnum.ReadyToPick:
                    return VelnovioMobileResource.Replenishment_Status_ReadyToPick;
                case ReplenishmentStatusEnum.ReadyToPut:
                    return VelnovioMobileResource.Replenishment_Status_ReadyToPut;
                case ReplenishmentStatusEnum.Closed:
                    return VelnovioMobileResource.Replenishment_Status_Closed;
                default:
                    return string.Empty;
            }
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
