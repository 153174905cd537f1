/*
 * DatePicker bound to a nullable date: NullableDate and the picked date follow each other, and
 * while NullableDate is null the picker shows no date.
 */
using System;
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public class ExtendedDatePicker : DatePicker
    {
        const string DateFormat = "d";
        // A quoted space: a lone " " is no standard date format, and formatting with it throws.
        const string NoDateFormat = "' '";

        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(ExtendedDatePicker), null, BindingMode.TwoWay,
                propertyChanged: OnNullableDateChanged);

        public ExtendedDatePicker()
        {
            Format = NoDateFormat;
            DateSelected += (sender, e) => NullableDate = e.NewDate;
        }

        public DateTime? NullableDate
        {
            get => (DateTime?)GetValue(NullableDateProperty);
            set => SetValue(NullableDateProperty, value);
        }

        static void OnNullableDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (ExtendedDatePicker)bindable;
            var date = (DateTime?)newValue;
            if (date.HasValue)
            {
                picker.Date = date.Value;
            }

            picker.Format = date.HasValue ? DateFormat : NoDateFormat;
        }
    }
}
