namespace velnovio.MobileShared.Core.Models
{
    /// <summary>
    /// An item value (serial, batch, best-before) that the item's tags may require.
    /// </summary>
    public class OptionalField<T>
    {
        public OptionalField()
        {
        }

        public OptionalField(T value, bool isRequired)
        {
            Value = value;
            IsRequired = isRequired;
        }

        public T Value { get; set; }

        public bool IsRequired { get; set; }

        public T ValueIfRequiredOrDefault => IsRequired ? Value : default(T);

        public bool IsRequiredAndEmpty => IsRequired && (Value == null || Value is string text && string.IsNullOrWhiteSpace(text));
    }
}
