/*
 * Names the replenishment line to update and the acting user.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentLineUpdateQtyParamsDto
    {
        public int ReplenishmentLineId { get; set; }
        public int UserId { get; set; }
    }
}
