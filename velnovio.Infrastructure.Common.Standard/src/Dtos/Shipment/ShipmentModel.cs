/*
 * Wraps a ShipmentDto in two layers, Data and then Shipment. The parameterless constructors build
 * an empty shipment, while the others store the given one as is, so changes through either
 * reference show in both.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentModel {
        public ShipmentModel() {
            this.Data = new ShipmentDataModel();
        }
        public ShipmentModel(ShipmentDto shipmentDto) {
            this.Data = new ShipmentDataModel(shipmentDto);
        }
        public ShipmentDataModel Data { get; set; }
    }

    public class ShipmentDataModel {
        public ShipmentDataModel() {
            this.Shipment = new ShipmentDto();
        }
        public ShipmentDataModel(ShipmentDto shipmentDto) {
            this.Shipment = shipmentDto;
        }
        public ShipmentDto Shipment { get; set; }
    }

}
