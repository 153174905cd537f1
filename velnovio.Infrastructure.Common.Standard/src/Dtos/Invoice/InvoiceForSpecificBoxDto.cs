/*
 * Groups a box key, a location code and a user name into one object.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceForSpecificBoxDto
    {
        public int BoxKey { get; set; }
        public string LocationCode { get; set; }
        public string UserName { get; set; }
    }
}
