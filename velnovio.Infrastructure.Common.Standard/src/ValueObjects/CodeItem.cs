/*
 * Pairs a key with a value; private setters leave both fixed after construction.
 */
namespace velnovio.Infrastructure.Common.Standard.ValueObjects
{
    public class CodeItem
    {
        public string Key { get; private set; }
        public string Value { get; private set; }

        /// <summary>
        /// Stores the arguments unchecked, so null or empty strings are kept as given.
        /// </summary>
        public CodeItem(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
