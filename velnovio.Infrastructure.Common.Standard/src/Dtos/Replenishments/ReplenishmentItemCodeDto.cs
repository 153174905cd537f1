/*
 * Wraps one scannable code for an item in a replenishment.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentItemCodeDto
    {
        public string Code { get; set; }
    }
}
