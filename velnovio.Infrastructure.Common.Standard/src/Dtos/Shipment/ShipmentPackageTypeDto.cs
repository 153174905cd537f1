/*
 * Describes a package type: code, name, position, disabled and predefined flags, length, height,
 * width and maximum weight, and the size and weight units given both by name and as a measurement
 * type with a multiplier.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentPackageTypeDto {
        public ShipmentPackageTypeDto() {
        }
        public string Code { get; set; }
        public string Name { get; set; }
        public int Position { get; set; }
        public bool IsDisabled { get; set; }
        public bool IsPredefined { get; set; }
        public decimal Length { get; set; }
        public decimal Height { get; set; }
        public decimal Width { get; set; }
        public decimal MaxWeight { get; set; }
        public string SizeBaseUnitName { get; set; }
        public string WeightBaseUnitName { get; set; }
        public BaseUnitMeasurementTypeDto SizeBaseUnitMeasurementType { get; set; }
        public BaseUnitMeasurementTypeDto WeightBaseUnitMeasurementType { get; set; }
    }
}
