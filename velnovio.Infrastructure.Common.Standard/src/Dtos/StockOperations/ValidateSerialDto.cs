/*
 * Carries the single serial number to be validated.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class ValidateSerialDto
    {
        public string SerialNumber { get; set; }
    }
}
