/*
 * Wraps a single order id, which reads 0 until it is set.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderWithAttribute
    {
        public int OrderId { get; set; }
    }
}
