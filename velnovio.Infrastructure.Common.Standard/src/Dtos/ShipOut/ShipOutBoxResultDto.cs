/*
 * Carries ship-out data for a box: the RetBox value, an action and info string, location, ship
 * vendor, weight as a double and package type name.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut {
    //get box and shows its properties.
    public class ShipOutBoxResultDto {
        public int RetBox { get; set; }
        public string Action { get; set; }
        public string Info { get; set; }
        public string LocationCode { get; set; }
        public string ShipVendorCode { get; set; }
        public double Weight { get; set; }
        public string PackageTypeName { get; set; }
    }
}
