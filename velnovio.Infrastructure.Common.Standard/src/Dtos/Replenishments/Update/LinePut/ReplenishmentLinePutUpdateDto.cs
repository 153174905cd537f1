/*
 * Reports a put for a replenishment: the number of items, the total quantity put and the
 * destination bin.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut
{
    public class ReplenishmentLinePutUpdateDto
    {
        public int ReplenishmentId { get; set; }
        public int NrOfItems { get; set; }
        public int AllPutQty { get; set; }
        public int ToBinId { get; set; }

    }
}
