/*
 * Carries the NewOrderLineId that a split produces.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class SplitOrderLineResultDto
    {
        /// <summary>
        /// Leaves NewOrderLineId at 0; the other constructor sets it directly.
        /// </summary>
        public SplitOrderLineResultDto()
        {}

        public SplitOrderLineResultDto(int newOrderLineId)
        {
            NewOrderLineId = newOrderLineId;
        }

        public int NewOrderLineId { get; set; }
    }
}
