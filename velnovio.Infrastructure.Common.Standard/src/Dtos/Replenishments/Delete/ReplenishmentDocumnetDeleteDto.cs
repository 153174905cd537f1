/*
 * Returns a message after a replenishment document is deleted.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Delete
{
    public class ReplenishmentDocumnetDeleteDto
    {
        public string Message { get; set; }
    }
}
