/*
 * Pairs an array of document keys with a single status string.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Integrations
{
    public class ChangeDocumentStatusRequest
    {
        public int[] DocumentKeys { get; set; }
        public string Status { get; set; }
    }
}
