/*
 * Shows a picklist's picking progress: bound to Text it gives the status text, bound to TextColor
 * the status colour (accent while in progress, green when done). An open picklist shows nothing.
 */
using System;
using System.Globalization;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Converters
{
    /// <summary>
    /// Both outputs come from a switch on the same status, and the binding's target type decides
    /// which one runs: a Color target gets a colour from the application resources, any other
    /// target gets a resource text. Used as a XAML markup extension, the instance itself is the
    /// value.
    /// </summary>
    public class PicklistPickingStatusConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that isn't a PicklistPickingProgressEnum, null included, becomes a null
            // status and falls to the default cases: Color.Default here, or an empty string below.
            var status = value as PicklistPickingProgressEnum?;

            if (targetType == typeof(Color))
            {
                switch (status)
                {
                    case PicklistPickingProgressEnum.Inprogress:
                        // The application resources must define AccentColor and GreenColor as
                        // Color values for these casts to work.
                        return (Color)Application.Current.Resources["AccentColor"];
                    case PicklistPickingProgressEnum.Done:
                        return (Color)Application.Current.Resources["GreenColor"];
                    default:
                        return Color.Default;
                }
            }

            switch (status)
            {
                case PicklistPickingProgressEnum.Inprogress:
                    return VelnovioMobileResource.Picklist_PickingInProgressList;
                case PicklistPickingProgressEnum.Done:
                    return VelnovioMobileResource.Picklist_PickingDone;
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
