/*
 * Carries only a new ship vendor account id for the location match with the given id.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Location
{
    public class UpdateShipVendorLocationMatchDto
    {
        public int Id { get; set; }
        public string ShipVendorAccountId { get; set; }
    }
}
