/*
 * Carries an order's numeric id, its external order number and a flag for whether the order is
 * archived.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderArchivedInfoDto
    {
        public int OrderId { get; set; }
        public string OrderNrExternal { get; set; }
        public bool IsOrderArchived { get; set; }
    }
}
