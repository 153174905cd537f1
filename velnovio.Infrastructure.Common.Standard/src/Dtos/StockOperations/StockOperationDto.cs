/*
 * A stock operation addressed by bin name, with integer ids for the movement operation and the
 * movement type.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class StockOperationDto : StockOperationBaseDto
    {
        public string BinName { get; set; }
        public int StockMovementOperationId { get; set; }
        public int StockMovementTypeId { get; set; }
    }
}
