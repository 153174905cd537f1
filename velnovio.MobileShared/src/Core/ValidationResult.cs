namespace velnovio.MobileShared.Core
{
    /// <summary>
    /// A failed validation and its message; valid input gives no result (null).
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult()
        {
        }

        public ValidationResult(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
