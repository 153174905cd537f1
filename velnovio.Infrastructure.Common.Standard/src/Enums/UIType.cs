/*
 * Input control kinds for a field, with explicit values 0 to 9 so stored numbers stay fixed if
 * members move.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum UIType
    {
        Input = 0,
        TextArea = 1,
        NumericInput = 2,
        Dropdown = 3,
        RadioButton = 4,
        Checkbox = 5,
        DatePicker = 6,
        DateTimePicker = 7,
        DecimalInput = 8,
        RelativeDateTimePicker = 9
    }
}
