/*
 * Names a measurement unit, the unit set it belongs to, and its multiplier to standard units.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class BaseUnitMeasurementTypeDto {
        public string Name { get; set; }
        public string BaseUnitSetName { get; set; }
        public decimal StandardUnitsMultiplier { get; set; }
    }
}
