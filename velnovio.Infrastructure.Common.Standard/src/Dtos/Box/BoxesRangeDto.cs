/*
 * One box in a range: its number, its Id, and two status flags that default to false.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxesRangeDto
    {
        public int Number { get; set; }

        public int Id { get; set; }

        public bool IsShipLocked { get; set; }

        public bool IsInvoiceCreated { get; set; }
    }
}
